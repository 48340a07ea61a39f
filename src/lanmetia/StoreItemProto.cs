/*
 * Describes one item offered in the store as a protobuf-net message of seventeen required fields:
 * identity and text, purchase limits and time left, current and original price, a bulk quantity
 * and bulk price, sale text, status, icon, background, total purchase count and priority. Every
 * field is written on each serialization, even at 0. The layout tracks StoreCardBagProto through
 * tag 12, then differs because there is no iconType, so iconName sits at tag 13 here.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// An item on sale.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StoreItemProto")]
    public class StoreItemProto : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Parameterless constructor protobuf-net uses to create an instance before filling its
        /// fields from the stream.
        /// </summary>
        public StoreItemProto() {}
        
        private int _itemId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        private string _name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _desc;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        private int _buyNumLeft;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"buyNumLeft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buyNumLeft
        {
            get { return _buyNumLeft; }
            set { _buyNumLeft = value; }
        }
        private long _buyTimeLeft;
        /// <summary>
        /// Declared long, the only 64-bit field here, so values past 2147483647 pass unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"buyTimeLeft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long buyTimeLeft
        {
            get { return _buyTimeLeft; }
            set { _buyTimeLeft = value; }
        }
        private int _refreshType;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"refreshType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int refreshType
        {
            get { return _refreshType; }
            set { _refreshType = value; }
        }
        private int _price;
        /// <summary>
        /// price and originalPrice are stored side by side with no check between them; a caller
        /// comparing, say, price 80 with originalPrice 100 computes the difference of 20 itself.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int price
        {
            get { return _price; }
            set { _price = value; }
        }
        private int _originalPrice;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"originalPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int originalPrice
        {
            get { return _originalPrice; }
            set { _originalPrice = value; }
        }
        private int _multiBuyNum;
        /// <summary>
        /// multiBuyNum and multiBuyPrice travel as separate ints; a bulk per-unit cost, for example
        /// 5 units for 400 giving 80 each, is not stored and must be derived.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"multiBuyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int multiBuyNum
        {
            get { return _multiBuyNum; }
            set { _multiBuyNum = value; }
        }
        private int _multiBuyPrice;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"multiBuyPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int multiBuyPrice
        {
            get { return _multiBuyPrice; }
            set { _multiBuyPrice = value; }
        }
        private string _saleInfo;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"saleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string saleInfo
        {
            get { return _saleInfo; }
            set { _saleInfo = value; }
        }
        private int _status;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        private string _iconName;
        /// <summary>
        /// iconName takes tag 13 here but tag 14 in StoreCardBagProto, so code that maps one
        /// message onto the other must match by property, not by tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"iconName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string iconName
        {
            get { return _iconName; }
            set { _iconName = value; }
        }
        private string _iconBorder;
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name = @"iconBorder", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string iconBorder
        {
            get { return _iconBorder; }
            set { _iconBorder = value; }
        }
        private int _bgId;
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name = @"bgId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bgId
        {
            get { return _bgId; }
            set { _bgId = value; }
        }
        private int _buyNumTotal;
        [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name = @"buyNumTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buyNumTotal
        {
            get { return _buyNumTotal; }
            set { _buyNumTotal = value; }
        }
        private int _priority;
        /// <summary>
        /// priority is the last field at tag 17; a new field needs tag 18 or above so older readers
        /// keep it as unknown rather than mistake it for an existing field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name = @"priority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int priority
        {
            get { return _priority; }
            set { _priority = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unknown fields from the wire are held here so re-serializing keeps them; the backing
        /// object is made only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
