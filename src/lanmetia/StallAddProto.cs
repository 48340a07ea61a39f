/*
 * Carries a request to place a card on a stall as a protobuf-net message of five required 32-bit
 * integers: the stall, the card instance, and the type, ID and count wanted in return. Each
 * property only wraps its backing field. The ProtoMember tag numbers, not the property names,
 * identify fields on the wire, so both ends agree only while the tags stay fixed. Unknown fields
 * read from a sender's message are kept in the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Request to put a card on a market stall.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StallAddProto")]
    public class StallAddProto : global::ProtoBuf.IExtensible
    {
        public StallAddProto() {}
        
        private int _stallId;
        /// <summary>
        /// Required fields are written even when they hold 0, and with TwosComplement a negative
        /// value is encoded as a ten-byte varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"stallId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stallId
        {
            get { return _stallId; }
            set { _stallId = value; }
        }
        private int _cardInstId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"cardInstId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cardInstId
        {
            get { return _cardInstId; }
            set { _cardInstId = value; }
        }
        // STALL_ITEM_TYPE
        private int _requireType;
        /// <summary>
        /// Read with requireId and requireNum as one wanted entry; the type uses the same
        /// STALL_ITEM_TYPE codes as StallItemProto.type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"requireType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int requireType
        {
            get { return _requireType; }
            set { _requireType = value; }
        }
        private int _requireId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"requireId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int requireId
        {
            get { return _requireId; }
            set { _requireId = value; }
        }
        private int _requireNum;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"requireNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int requireNum
        {
            get { return _requireNum; }
            set { _requireNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
