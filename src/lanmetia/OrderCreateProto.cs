/*
 * Carries a payment-order request as three required ints, thirdpartyid, itemId and itemNum, which
 * protobuf-net writes under fields 1 to 3.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Request to create a payment order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"OrderCreateProto")]
    public class OrderCreateProto : global::ProtoBuf.IExtensible
    {
        public OrderCreateProto() {}
        
        private int _thirdpartyid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"thirdpartyid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int thirdpartyid
        {
            get { return _thirdpartyid; }
            set { _thirdpartyid = value; }
        }
        private int _itemId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        private int _itemNum;
        /// <summary>
        /// Nothing here keeps itemNum positive. A value of 0 is still written because the field is
        /// required, and a negative count takes ten varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"itemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemNum
        {
            get { return _itemNum; }
            set { _itemNum = value; }
        }
        /// <summary>
        /// Preserves fields this contract does not declare when a message is decoded and encoded
        /// again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
