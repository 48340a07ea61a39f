/*
 * Describes a card bag offered in the store as a protobuf-net message with eighteen required
 * fields and one optional one. The fields cover display text, purchase limits and time left, a
 * single price and a multi-draw count and price alongside a consumable item ID, status, icon and
 * background, priority and an optional list of cards to show. Its tags follow StoreItemProto up to
 * 12, but iconType takes tag 13 here, so the two layouts diverge from then on and cannot be read
 * as each other.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// A card bag on sale.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StoreCardBagProto")]
    public class StoreCardBagProto : global::ProtoBuf.IExtensible
    {
        public StoreCardBagProto() {}
        
        private int _cardBagId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"cardBagId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cardBagId
        {
            get { return _cardBagId; }
            set { _cardBagId = value; }
        }
        private string _name;
        /// <summary>
        /// name, desc, saleInfo, iconName and iconBorder are written as length-prefixed UTF-8
        /// strings under their tags.
        /// </summary>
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
        /// <summary>
        /// buyNumLeft and buyNumTotal are separate required fields at tags 4 and 17; nothing here
        /// keeps the left count at or below the total, so a receiver comparing them must handle
        /// either order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"buyNumLeft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buyNumLeft
        {
            get { return _buyNumLeft; }
            set { _buyNumLeft = value; }
        }
        private long _buyTimeLeft;
        /// <summary>
        /// The only 64-bit field in this message, so values beyond the int range pass through
        /// intact.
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
        private int _consumeItemId;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"consumeItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int consumeItemId
        {
            get { return _consumeItemId; }
            set { _consumeItemId = value; }
        }
        private int _diamondPrice;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"diamondPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int diamondPrice
        {
            get { return _diamondPrice; }
            set { _diamondPrice = value; }
        }
        private int _multiDrawNum;
        /// <summary>
        /// multiDrawNum and multiDrawPrice are independent values; the class derives neither from
        /// the other nor from diamondPrice, so a per-draw cost such as 10 draws for 900 giving 90
        /// each exists only if a caller divides.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"multiDrawNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int multiDrawNum
        {
            get { return _multiDrawNum; }
            set { _multiDrawNum = value; }
        }
        private int _multiDrawPrice;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"multiDrawPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int multiDrawPrice
        {
            get { return _multiDrawPrice; }
            set { _multiDrawPrice = value; }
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
        private int _iconType;
        /// <summary>
        /// iconType at tag 13 is what pushes iconName, iconBorder, bgId, buyNumTotal and priority
        /// one tag higher than their StoreItemProto counterparts.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"iconType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iconType
        {
            get { return _iconType; }
            set { _iconType = value; }
        }
        private string _iconName;
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name = @"iconName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string iconName
        {
            get { return _iconName; }
            set { _iconName = value; }
        }
        private string _iconBorder;
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name = @"iconBorder", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string iconBorder
        {
            get { return _iconBorder; }
            set { _iconBorder = value; }
        }
        private int _bgId;
        [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name = @"bgId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bgId
        {
            get { return _bgId; }
            set { _bgId = value; }
        }
        private int _buyNumTotal;
        [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name = @"buyNumTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buyNumTotal
        {
            get { return _buyNumTotal; }
            set { _buyNumTotal = value; }
        }
        private int _priority;
        /// <summary>
        /// Carried as a plain int; no ordering by it is applied in this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name = @"priority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int priority
        {
            get { return _priority; }
            set { _priority = value; }
        }
        private IntValuesProto _showCards;
        /// <summary>
        /// The one optional field: a null showCards is omitted on write and stays null after
        /// reading, so callers must check it before listing cards.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"showCards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public IntValuesProto showCards
        {
            get { return _showCards; }
            set { _showCards = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
