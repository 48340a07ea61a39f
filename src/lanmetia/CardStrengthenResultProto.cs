#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_CARD_STRENGTHEN.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CardStrengthenResultProto")]
    public class CardStrengthenResultProto : global::ProtoBuf.IExtensible
    {
        public CardStrengthenResultProto() {}
        
        private int _cardInstId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"cardInstId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cardInstId
        {
            get { return _cardInstId; }
            set { _cardInstId = value; }
        }
        private int _AGITrain;
        /// <summary>
        /// Fields 2 to 6 are matched by number, not by name or by the order they are declared in.
        /// Renaming a property keeps the wire format, but changing its number breaks it. An
        /// AGITrain of 3 is written as 10 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"AGITrain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int AGITrain
        {
            get { return _AGITrain; }
            set { _AGITrain = value; }
        }
        private int _ATKTrain;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"ATKTrain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ATKTrain
        {
            get { return _ATKTrain; }
            set { _ATKTrain = value; }
        }
        private int _DEFTrain;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"DEFTrain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DEFTrain
        {
            get { return _DEFTrain; }
            set { _DEFTrain = value; }
        }
        private int _HPTrain;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"HPTrain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HPTrain
        {
            get { return _HPTrain; }
            set { _HPTrain = value; }
        }
        private int _MIGTrain;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"MIGTrain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MIGTrain
        {
            get { return _MIGTrain; }
            set { _MIGTrain = value; }
        }
        /// <summary>
        /// Holds fields with numbers this class does not declare. It is created on first need by
        /// GetExtensionObject below, so those fields go back out unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
