/*
 * Records a purchase for analytics as an item string, an item count and a price. All three are
 * required and are written even when they are zero or empty.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Analytics: a purchase.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TalkingDataOnPurchaseProto")]
    public class TalkingDataOnPurchaseProto : global::ProtoBuf.IExtensible
    {
        public TalkingDataOnPurchaseProto() {}
        
        private string _item;
        /// <summary>
        /// The item is an arbitrary string and is not resolved against any catalog in this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string item
        {
            get { return _item; }
            set { _item = value; }
        }
        private int _itemNumber;
        /// <summary>
        /// itemNumber and price are independent signed varints, and no total is computed here. A
        /// value of 3 encodes in one byte after its tag, 300 in two, and a negative value in ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"itemNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemNumber
        {
            get { return _itemNumber; }
            set { _itemNumber = value; }
        }
        private int _price;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int price
        {
            get { return _price; }
            set { _price = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
