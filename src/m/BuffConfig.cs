/*
 * Declares one record with 35 members as a protobuf-net contract under tags 1 to 35. The members
 * are an int id, display and effect strings, Dot and Hot groups of ints and floats, Affect values,
 * five bool flags and an AttachPassive int. Every property is a plain get/set, so the class
 * enforces no rule between members, such as which flags may be set together. The serializer reads
 * and writes members by tag number, and any tag it does not know is kept in the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace m
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BuffConfig")]
    public class BuffConfig : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// After protobuf-net constructs through here, members absent from the input keep their
        /// defaults: 0, 0f, false or null.
        /// </summary>
        public BuffConfig() {}
        
        private int _id;
        /// <summary>
        /// The member is named id in lowercase in both the property and the contract Name. On the
        /// wire only tag 1 identifies it, with key 0x08.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _Name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private string _Description;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        private int _StateHelp;
        /// <summary>
        /// StateHelp is an int kept as given, and no link to other members is enforced here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"StateHelp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int StateHelp
        {
            get { return _StateHelp; }
            set { _StateHelp = value; }
        }
        private string _Icon;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Icon
        {
            get { return _Icon; }
            set { _Icon = value; }
        }
        private string _StartParticle;
        /// <summary>
        /// The six strings at tags 6 to 11 are stored as raw text, with null or empty values
        /// accepted. This class loads nothing from them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"StartParticle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string StartParticle
        {
            get { return _StartParticle; }
            set { _StartParticle = value; }
        }
        private string _StartFixed;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"StartFixed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string StartFixed
        {
            get { return _StartFixed; }
            set { _StartFixed = value; }
        }
        private string _ContinueParticle;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"ContinueParticle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ContinueParticle
        {
            get { return _ContinueParticle; }
            set { _ContinueParticle = value; }
        }
        private string _ContinueFixed;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"ContinueFixed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ContinueFixed
        {
            get { return _ContinueFixed; }
            set { _ContinueFixed = value; }
        }
        private string _TriggerParticle;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"TriggerParticle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string TriggerParticle
        {
            get { return _TriggerParticle; }
            set { _TriggerParticle = value; }
        }
        private string _TriggerFixed;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"TriggerFixed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string TriggerFixed
        {
            get { return _TriggerFixed; }
            set { _TriggerFixed = value; }
        }
        private int _TriggerTimes;
        /// <summary>
        /// TriggerTimes is a plain int. Zero or negative values are stored unchanged because
        /// nothing here checks them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"TriggerTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TriggerTimes
        {
            get { return _TriggerTimes; }
            set { _TriggerTimes = value; }
        }
        private string _StateModel;
        /// <summary>
        /// StateModel is a string stored as given, and tag 13 still has a one-byte key, 0x6A.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"StateModel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string StateModel
        {
            get { return _StateModel; }
            set { _StateModel = value; }
        }
        private int _DotDepend;
        /// <summary>
        /// DotDepend through DotEnergy (tags 14 to 19) are six separate members. DotK and DotPct
        /// are floats, while DotDepend, DotAbs, DotProperty and DotEnergy are ints. Nothing here
        /// computes an amount from them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name = @"DotDepend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DotDepend
        {
            get { return _DotDepend; }
            set { _DotDepend = value; }
        }
        private float _DotK;
        /// <summary>
        /// DotK is a fixed32 float under the one-byte key 0x7D (tag 15, wire type 5). A value of
        /// 1.5 is written as 0x7D 00 00 C0 3F.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name = @"DotK", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float DotK
        {
            get { return _DotK; }
            set { _DotK = value; }
        }
        private int _DotAbs;
        /// <summary>
        /// DotAbs is a varint int, so unlike DotPct it cannot hold fractions. A value of 150 goes
        /// out as 0x96 0x01 after key 0x80 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name = @"DotAbs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DotAbs
        {
            get { return _DotAbs; }
            set { _DotAbs = value; }
        }
        private float _DotPct;
        /// <summary>
        /// DotPct at tag 17 needs the two-byte key 0x8D 0x01 before its four float bytes, one byte
        /// more than DotK.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name = @"DotPct", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float DotPct
        {
            get { return _DotPct; }
            set { _DotPct = value; }
        }
        private int _DotProperty;
        [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name = @"DotProperty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DotProperty
        {
            get { return _DotProperty; }
            set { _DotProperty = value; }
        }
        private int _DotEnergy;
        [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name = @"DotEnergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DotEnergy
        {
            get { return _DotEnergy; }
            set { _DotEnergy = value; }
        }
        private int _HotDepend;
        /// <summary>
        /// The Hot group at tags 20 to 24 follows the Dot group's pattern but has no member
        /// matching DotProperty, so it holds five values rather than six.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name = @"HotDepend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HotDepend
        {
            get { return _HotDepend; }
            set { _HotDepend = value; }
        }
        private float _HotK;
        /// <summary>
        /// HotK is keyed 0xAD 0x01 (tag 21, wire type 5), so each value takes six bytes in total.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name = @"HotK", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float HotK
        {
            get { return _HotK; }
            set { _HotK = value; }
        }
        private int _HotAbs;
        [global::ProtoBuf.ProtoMember(22, IsRequired = true, Name = @"HotAbs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HotAbs
        {
            get { return _HotAbs; }
            set { _HotAbs = value; }
        }
        private float _HotPct;
        [global::ProtoBuf.ProtoMember(23, IsRequired = true, Name = @"HotPct", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float HotPct
        {
            get { return _HotPct; }
            set { _HotPct = value; }
        }
        private int _HotEnergy;
        [global::ProtoBuf.ProtoMember(24, IsRequired = true, Name = @"HotEnergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HotEnergy
        {
            get { return _HotEnergy; }
            set { _HotEnergy = value; }
        }
        private string _AffectProperty;
        /// <summary>
        /// AffectProperty is a string, not an int like DotProperty. Its content is held as unparsed
        /// text.
        /// </summary>
        [global::ProtoBuf.ProtoMember(25, IsRequired = true, Name = @"AffectProperty", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AffectProperty
        {
            get { return _AffectProperty; }
            set { _AffectProperty = value; }
        }
        private int _AffectCriPct;
        /// <summary>
        /// AffectCriPct and AffectFltPct are ints, while AffectCriX and AffectFltX are fixed32
        /// floats. Changing any of these types changes its wire type and stops existing data from
        /// reading into it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(26, IsRequired = true, Name = @"AffectCriPct", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int AffectCriPct
        {
            get { return _AffectCriPct; }
            set { _AffectCriPct = value; }
        }
        private float _AffectCriX;
        [global::ProtoBuf.ProtoMember(27, IsRequired = true, Name = @"AffectCriX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float AffectCriX
        {
            get { return _AffectCriX; }
            set { _AffectCriX = value; }
        }
        private int _AffectFltPct;
        [global::ProtoBuf.ProtoMember(28, IsRequired = true, Name = @"AffectFltPct", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int AffectFltPct
        {
            get { return _AffectFltPct; }
            set { _AffectFltPct = value; }
        }
        private float _AffectFltX;
        [global::ProtoBuf.ProtoMember(29, IsRequired = true, Name = @"AffectFltX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float AffectFltX
        {
            get { return _AffectFltX; }
            set { _AffectFltX = value; }
        }
        private bool _Stun;
        /// <summary>
        /// The five flags at tags 30 to 34 are independent bools, written as 0 or 1 even when
        /// false. Stun is keyed 0xF0 0x01, so a true value goes out as 0xF0 0x01 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name = @"Stun", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool Stun
        {
            get { return _Stun; }
            set { _Stun = value; }
        }
        private bool _BanATK;
        [global::ProtoBuf.ProtoMember(31, IsRequired = true, Name = @"BanATK", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool BanATK
        {
            get { return _BanATK; }
            set { _BanATK = value; }
        }
        private bool _Silence;
        [global::ProtoBuf.ProtoMember(32, IsRequired = true, Name = @"Silence", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool Silence
        {
            get { return _Silence; }
            set { _Silence = value; }
        }
        private bool _MI;
        [global::ProtoBuf.ProtoMember(33, IsRequired = true, Name = @"MI", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool MI
        {
            get { return _MI; }
            set { _MI = value; }
        }
        private bool _CannotHeal;
        [global::ProtoBuf.ProtoMember(34, IsRequired = true, Name = @"CannotHeal", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool CannotHeal
        {
            get { return _CannotHeal; }
            set { _CannotHeal = value; }
        }
        private int _AttachPassive;
        /// <summary>
        /// AttachPassive is an int at tag 35 with key 0x98 0x02. A value of 0 is still written
        /// because of IsRequired.
        /// </summary>
        [global::ProtoBuf.ProtoMember(35, IsRequired = true, Name = @"AttachPassive", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int AttachPassive
        {
            get { return _AttachPassive; }
            set { _AttachPassive = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Returns the unknown-field store, creating it only when createIfMissing is true, so tags
        /// this class lacks survive a read-then-write.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
