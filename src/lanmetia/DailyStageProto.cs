#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Part of DailyStageInfoProto.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DailyStageProto")]
    public class DailyStageProto : global::ProtoBuf.IExtensible
    {
        public DailyStageProto() {}
        
        private int _activityId;
        /// <summary>
        /// The same activityId name appears in the attack request and result messages. Nothing here
        /// links them beyond holding a matching int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"activityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activityId
        {
            get { return _activityId; }
            set { _activityId = value; }
        }
        private int _leftNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"leftNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int leftNum
        {
            get { return _leftNum; }
            set { _leftNum = value; }
        }
        private int _maxNum;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"maxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int maxNum
        {
            get { return _maxNum; }
            set { _maxNum = value; }
        }
        private long _nextAttackTime;
        /// <summary>
        /// This is a 64-bit value with no unit defined in this code, and it is stored as given. A
        /// negative value would take 10 bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"nextAttackTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nextAttackTime
        {
            get { return _nextAttackTime; }
            set { _nextAttackTime = value; }
        }
        private int _openedDifficulty;
        /// <summary>
        /// Field 5 uses key 28, so a value of 3 encodes as 28 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"openedDifficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int openedDifficulty
        {
            get { return _openedDifficulty; }
            set { _openedDifficulty = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
