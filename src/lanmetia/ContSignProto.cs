#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_CONTSIGN. Part of EnterGameCharProto.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ContSignProto")]
    public class ContSignProto : global::ProtoBuf.IExtensible
    {
        public ContSignProto() {}
        
        private int _signMonth;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"signMonth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int signMonth
        {
            get { return _signMonth; }
            set { _signMonth = value; }
        }
        private int _signNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"signNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int signNum
        {
            get { return _signNum; }
            set { _signNum = value; }
        }
        private int _lastSignDay;
        /// <summary>
        /// The code sets no link between lastSignDay, signNum and signMonth. Each is an independent
        /// int, and none is range-checked.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"lastSignDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lastSignDay
        {
            get { return _lastSignDay; }
            set { _lastSignDay = value; }
        }
        private readonly global::System.Collections.Generic.List<RewardItemProto> _rewards = new global::System.Collections.Generic.List<RewardItemProto>();
        /// <summary>
        /// Each reward is written as a separate length-delimited field 4 entry under key 22. An
        /// empty list adds no bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RewardItemProto> rewards
        {
            get { return _rewards; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
