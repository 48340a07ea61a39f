/*
 * Carries how many of one product remain to buy as a protobuf-net message, with three required int
 * fields under tags 1 to 3. It also has an extension slot that keeps fields this class does not
 * declare.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// How many of a product are left.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StoreProductRefreshProto")]
    public class StoreProductRefreshProto : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net uses this parameterless constructor to create an instance when reading, and
        /// the ints stay 0 until set.
        /// </summary>
        public StoreProductRefreshProto() {}
        
        private int _productType;
        /// <summary>
        /// IsRequired makes protobuf-net write the field even when it is 0. TwosComplement encodes
        /// it as a plain varint, so 5 takes one byte after tag byte 0x08, while -1 takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"productType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int productType
        {
            get { return _productType; }
            set { _productType = value; }
        }
        private int _productId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"productId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int productId
        {
            get { return _productId; }
            set { _productId = value; }
        }
        /// <summary>
        /// No bound is enforced here, so a negative count passes through unchanged.
        /// </summary>
        private int _buyNumLeft;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"buyNumLeft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buyNumLeft
        {
            get { return _buyNumLeft; }
            set { _buyNumLeft = value; }
        }
        /// <summary>
        /// This slot is filled lazily through GetExtensionObject when unknown tags arrive, so a
        /// read and rewrite keeps them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
