/*
 * A character snapshot that arrives only as bytes, so a caller gets it by deserializing that byte
 * array a second time. The scalar fields (identity, level, currencies, stamina, energy, totals and
 * times) are required and always written. The groups under tags 13 to 19, 23, 24 and 26 are
 * optional nested messages that stay null when the sender omits them. Readers must null-check
 * those nested objects before walking into them, but they can rely on the scalars holding at least
 * their default value.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Arrives serialized in EnterGameRetProto.data (S2C_ENTERGAMERET).
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EnterGameCharProto")]
    public class EnterGameCharProto : global::ProtoBuf.IExtensible
    {
        public EnterGameCharProto() {}
        
        /// <summary>
        /// cid is the first field, with key byte 0x08. A negative value would be sign-extended and
        /// take ten varint bytes.
        /// </summary>
        private int _cid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"cid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cid
        {
            get { return _cid; }
            set { _cid = value; }
        }
        private string _name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Stored as a varint 0 or 1. It is written even when false because it is required.
        /// </summary>
        private bool _isMale;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"isMale", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isMale
        {
            get { return _isMale; }
            set { _isMale = value; }
        }
        /// <summary>
        /// lv and exp are separate varints, and nothing in this class derives one from the other.
        /// </summary>
        private int _lv;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lv
        {
            get { return _lv; }
            set { _lv = value; }
        }
        private int _exp;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private int _icon;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        /// <summary>
        /// A readonly list that is filled in place. Each entry is written with key (7 &lt;&lt; 3) |
        /// 0 = 0x38, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _honours = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(7, Name = @"honours", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> honours
        {
            get { return _honours; }
        }
        /// <summary>
        /// gold is a long while crystal and diamond are ints, so only gold can hold values above
        /// int.MaxValue (2,147,483,647). For example, 3,000,000,000 fits here but would overflow
        /// the int fields.
        /// </summary>
        private long _gold;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private int _crystal;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int crystal
        {
            get { return _crystal; }
            set { _crystal = value; }
        }
        private int _diamond;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int diamond
        {
            get { return _diamond; }
            set { _diamond = value; }
        }
        /// <summary>
        /// stamina and energy are plain ints, and their matching use times sit at tags 21 and 22.
        /// </summary>
        private int _stamina;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"stamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stamina
        {
            get { return _stamina; }
            set { _stamina = value; }
        }
        private int _energy;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int energy
        {
            get { return _energy; }
            set { _energy = value; }
        }
        /// <summary>
        /// An optional nested message. A null value is not written, and after reading it stays null
        /// if tag 13 was absent.
        /// </summary>
        private WeaponsProto _weapons;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"weapons", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public WeaponsProto weapons
        {
            get { return _weapons; }
            set { _weapons = value; }
        }
        private CardsProto _cards;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"cards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CardsProto cards
        {
            get { return _cards; }
            set { _cards = value; }
        }
        private ItemsProto _items;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ItemsProto items
        {
            get { return _items; }
            set { _items = value; }
        }
        /// <summary>
        /// Tag 16 is the first tag whose key needs two bytes: (16 &lt;&lt; 3) | 2 = 130, written as
        /// 82 01.
        /// </summary>
        private StagesProto _stages;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"stages", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public StagesProto stages
        {
            get { return _stages; }
            set { _stages = value; }
        }
        /// <summary>
        /// A missing stageState leaves this property null, while an empty nested message still
        /// produces an instance, so absence and emptiness stay distinguishable.
        /// </summary>
        private StageStateBriefProto _stageState;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"stageState", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public StageStateBriefProto stageState
        {
            get { return _stageState; }
            set { _stageState = value; }
        }
        private FormationsProto _formations;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"formations", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public FormationsProto formations
        {
            get { return _formations; }
            set { _formations = value; }
        }
        private ContSignProto _contSign;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"contSign", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ContSignProto contSign
        {
            get { return _contSign; }
            set { _contSign = value; }
        }
        /// <summary>
        /// currentTime, lastStaminaUseTime and lastEnergyUseTime are required longs, so all three
        /// are written even when they are 0. Their unit and starting point are not defined in this
        /// class.
        /// </summary>
        private long _currentTime;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name = @"currentTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long currentTime
        {
            get { return _currentTime; }
            set { _currentTime = value; }
        }
        private long _lastStaminaUseTime;
        [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name = @"lastStaminaUseTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long lastStaminaUseTime
        {
            get { return _lastStaminaUseTime; }
            set { _lastStaminaUseTime = value; }
        }
        private long _lastEnergyUseTime;
        [global::ProtoBuf.ProtoMember(22, IsRequired = true, Name = @"lastEnergyUseTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long lastEnergyUseTime
        {
            get { return _lastEnergyUseTime; }
            set { _lastEnergyUseTime = value; }
        }
        /// <summary>
        /// guide and recharge share the IntValuesProto type but sit under different tags, 23 and
        /// 26, so the serializer tells them apart by tag alone.
        /// </summary>
        private IntValuesProto _guide;
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"guide", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public IntValuesProto guide
        {
            get { return _guide; }
            set { _guide = value; }
        }
        private HandBookProto _handbook;
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"handbook", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public HandBookProto handbook
        {
            get { return _handbook; }
            set { _handbook = value; }
        }
        /// <summary>
        /// totalRecharge is a required int at tag 25, separate from the optional recharge group at
        /// tag 26. The class keeps no link between the two.
        /// </summary>
        private int _totalRecharge;
        [global::ProtoBuf.ProtoMember(25, IsRequired = true, Name = @"totalRecharge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int totalRecharge
        {
            get { return _totalRecharge; }
            set { _totalRecharge = value; }
        }
        private IntValuesProto _recharge;
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"recharge", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public IntValuesProto recharge
        {
            get { return _recharge; }
            set { _recharge = value; }
        }
        /// <summary>
        /// Fields with tags this class does not declare end up here when read, so extra data from
        /// the sender is kept rather than dropped.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
