/*
 * Replies to buying a store item with a result code, the product ID and the purchases left, all
 * required 32-bit fields, plus an optional VariableValuesProto of what was granted. The shared
 * tags 1 to 3 give both purchase replies the same leading layout.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Reply to buying a store item.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StoreBuyItemResultProto")]
    public class StoreBuyItemResultProto : global::ProtoBuf.IExtensible
    {
        public StoreBuyItemResultProto() {}
        
        private int _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _productId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"productId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int productId
        {
            get { return _productId; }
            set { _productId = value; }
        }
        private int _buyNumLeft;
        /// <summary>
        /// Required, so a count of 0 still appears on the wire; a negative value would take ten
        /// bytes as a TwosComplement varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"buyNumLeft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buyNumLeft
        {
            get { return _buyNumLeft; }
            set { _buyNumLeft = value; }
        }
        // Pairs of item ID and count.
        private VariableValuesProto _product;
        /// <summary>
        /// Optional nested message: null is not written and arrives as null when absent, so check
        /// it before reading the pairs.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"product", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public VariableValuesProto product
        {
            get { return _product; }
            set { _product = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
