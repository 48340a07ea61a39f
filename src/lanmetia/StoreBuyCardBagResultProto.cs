/*
 * Replies to a card bag purchase with three required integers, a result code, the product ID and
 * the purchases still allowed, plus an optional IntValuesProto of card instance IDs. Tags 1 to 3
 * match StoreBuyItemResultProto; only field 4 differs, holding cards here instead of a
 * VariableValuesProto of products.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Reply to drawing a card bag.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StoreBuyCardBagResultProto")]
    public class StoreBuyCardBagResultProto : global::ProtoBuf.IExtensible
    {
        public StoreBuyCardBagResultProto() {}
        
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
        /// buyNumLeft is required, so 0 is sent as an explicit value; a negative value would take
        /// ten bytes as a TwosComplement varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"buyNumLeft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buyNumLeft
        {
            get { return _buyNumLeft; }
            set { _buyNumLeft = value; }
        }
        // Instance IDs of the cards drawn.
        private IntValuesProto _card;
        /// <summary>
        /// Optional: when null it is omitted on write and stays null after reading, so code reading
        /// card must handle null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"card", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public IntValuesProto card
        {
            get { return _card; }
            set { _card = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
