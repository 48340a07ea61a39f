/*
 * Asks to buy a store product, naming its type and ID and whether to buy in bulk, as three
 * required protobuf-net fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Request to buy a store product.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StoreBuyRequestProto")]
    public class StoreBuyRequestProto : global::ProtoBuf.IExtensible
    {
        public StoreBuyRequestProto() {}
        
        private int _productType;
        /// <summary>
        /// productType and productId are stored as given, with no range check in this class.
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
        private bool _isMultiBuy;
        /// <summary>
        /// A bool with DataFormat.Default is written as a varint 0 or 1; being required, false is
        /// sent too, so the receiver sees an explicit false rather than nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"isMultiBuy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isMultiBuy
        {
            get { return _isMultiBuy; }
            set { _isMultiBuy = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
