/*
 * Carries a card strengthening request as three integers on protobuf fields 1 to 3, each reached
 * through a property over a private field. All three are required, so each is written even when it
 * is 0. Any unknown field that arrives with the message is kept in the extension object, so it is
 * written back out again.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Sent as C2S_CARD_STRENGTHENING_REQUEST.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CardStrengthenRequestProto")]
    public class CardStrengthenRequestProto : global::ProtoBuf.IExtensible
    {
        public CardStrengthenRequestProto() {}
        
        private int _cardInstId;
        /// <summary>
        /// Field 1 is a plain varint. A card instance id of 5 goes out as bytes 08 05, and any
        /// negative value takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"cardInstId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cardInstId
        {
            get { return _cardInstId; }
            set { _cardInstId = value; }
        }
        private int _strengthenType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"strengthenType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int strengthenType
        {
            get { return _strengthenType; }
            set { _strengthenType = value; }
        }
        private int _strengthenNum;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"strengthenNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int strengthenNum
        {
            get { return _strengthenNum; }
            set { _strengthenNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
