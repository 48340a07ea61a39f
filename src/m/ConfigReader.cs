/*
 * Declares protobuf-net message contracts for game configuration tables: hero rows, hero level
 * experience, star tiers, training costs, player level stats, items, filter keywords and animation
 * mappings. Each class is a passive record. A serializer matches its values to the integer tags in
 * the ProtoMember attributes, not to property names or declaration order. Every class keeps its
 * own extension buffer through IExtensible, so fields whose tags no class member claims survive a
 * read followed by a write. The records do not check the ranges or cross-table references that
 * their summaries describe.
 */
using ProtoBuf;
using UnityEngine;
namespace m
{
    /// <summary>
    /// One row of the hero table, with 47 members tagged 1 through 47 without gaps. The contract
    /// Name is the message name protobuf-net uses when it describes the type as a schema.
    /// </summary>
    [ProtoContract(Name = "HeroConfig")]
    [System.Serializable]
    public class HeroConfig : IExtensible
    {
        /// <summary>
        /// Starts null and stays null until protobuf-net meets a field with an unknown tag while
        /// reading, or until a caller asks for it with createIfMissing true. It then holds those
        /// raw bytes so they can be written back out.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through an IExtensible reference, which
        /// is how protobuf-net calls it.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // The field is passed by ref so the helper can create the buffer and store it here on
            // first need. With createIfMissing false, the current value comes back as is, and that
            // may be null.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        /// <summary>
        /// 本体ID, [1-1000]
        /// </summary>
        private int _ID;
        /// <summary>
        /// IsRequired true makes protobuf-net write this member even when it holds the default, so
        /// an ID of 0 still goes on the wire. TwosComplement writes a plain varint: key byte 0x08
        /// (tag 1, wire type 0), then for example 300 as 0xAC 0x02. Any negative value takes ten
        /// bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "ID", DataFormat = DataFormat.TwosComplement)]
        public int ID
        {
            // The attribute sits on the property, so protobuf-net reads and writes through these
            // accessors rather than touching the backing field directly.
            get { return _ID; }
            // Stores any int. The range given in the summary is not enforced here or during
            // deserialization.
            set { _ID = value; }
        }
        /// <summary>
        /// 实际ID， 与资源关联
        /// </summary>
        private int _RealID;
        /// <summary>
        /// The binary stream carries only the tag number 2 (key byte 0x10), never the name.
        /// Renaming the property is harmless, but renumbering it stops old data from filling it.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "RealID", DataFormat = DataFormat.TwosComplement)]
        public int RealID
        {
            get { return _RealID; }
            set { _RealID = value; }
        }
        /// <summary>
        /// 人物名称
        /// </summary>
        private string _Name;
        /// <summary>
        /// Strings use wire type 2: a length prefix followed by UTF-8 bytes. The key here is (3
        /// &lt;&lt; 3) | 2 = 26.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = "Name", DataFormat = DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        /// <summary>
        /// 英雄模型名称，Res/Model/Hero/[ModelName].ngui
        /// </summary>
        private string _ModelName;
        /// <summary>
        /// Holds only the bare name. Nothing in this class builds the resource path from it.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = "ModelName", DataFormat = DataFormat.Default)]
        public string ModelName
        {
            get { return _ModelName; }
            set { _ModelName = value; }
        }
        /// <summary>
        /// 英雄头像Icon名称，在Atlas下搜索
        /// </summary>
        private string _Icon;
        /// <summary>
        /// Stored as given. The lookup of this name is done by whatever code reads the record.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = "Icon", DataFormat = DataFormat.Default)]
        public string Icon
        {
            get { return _Icon; }
            set { _Icon = value; }
        }
        /// <summary>
        /// 玩法中的身体比例
        /// </summary>
        private int _PScale;
        /// <summary>
        /// The scale and the two offsets that follow are whole numbers on the wire. Any fractional
        /// meaning comes from the code that consumes them.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name = "PScale", DataFormat = DataFormat.TwosComplement)]
        public int PScale
        {
            get { return _PScale; }
            set { _PScale = value; }
        }
        /// <summary>
        /// 玩法中身体X轴偏移
        /// </summary>
        private int _POffsetX;
        [ProtoMember(7, IsRequired = true, Name = "POffsetX", DataFormat = DataFormat.TwosComplement)]
        public int POffsetX
        {
            get { return _POffsetX; }
            set { _POffsetX = value; }
        }
        /// <summary>
        /// 玩法中身体Y轴偏移
        /// </summary>
        private int _POffsetY;
        [ProtoMember(8, IsRequired = true, Name = "POffsetY", DataFormat = DataFormat.TwosComplement)]
        public int POffsetY
        {
            get { return _POffsetY; }
            set { _POffsetY = value; }
        }
        /// <summary>
        /// 主界面英雄头身比例
        /// </summary>
        private int _Scale;
        /// <summary>
        /// Tag 9 belongs to Scale, which is a different member from SScale at tag 11. The two must
        /// not be swapped when the table is edited.
        /// </summary>
        [ProtoMember(9, IsRequired = true, Name = "Scale", DataFormat = DataFormat.TwosComplement)]
        public int Scale
        {
            get { return _Scale; }
            set { _Scale = value; }
        }
        /// <summary>
        /// 主界面身体Y轴偏移
        /// </summary>
        private int _SSOffsetY;
        [ProtoMember(10, IsRequired = true, Name = "SSOffsetY", DataFormat = DataFormat.TwosComplement)]
        public int SSOffsetY
        {
            get { return _SSOffsetY; }
            set { _SSOffsetY = value; }
        }
        /// <summary>
        /// Tag 11 has no summary. It is kept as a plain int like its neighbours, and the code here
        /// gives it no further meaning.
        /// </summary>
        private int _SScale;
        [ProtoMember(11, IsRequired = true, Name = "SScale", DataFormat = DataFormat.TwosComplement)]
        public int SScale
        {
            get { return _SScale; }
            set { _SScale = value; }
        }
        /// <summary>
        /// 主动技配置ID
        /// </summary>
        private string _ActiveSkillId;
        /// <summary>
        /// A string, unlike NormalSkillId at tag 13, which is an int. Its contents pass through
        /// unparsed.
        /// </summary>
        [ProtoMember(12, IsRequired = true, Name = "ActiveSkillId", DataFormat = DataFormat.Default)]
        public string ActiveSkillId
        {
            get { return _ActiveSkillId; }
            set { _ActiveSkillId = value; }
        }
        /// <summary>
        /// 普通攻击技能ID
        /// </summary>
        private int _NormalSkillId;
        [ProtoMember(13, IsRequired = true, Name = "NormalSkillId", DataFormat = DataFormat.TwosComplement)]
        public int NormalSkillId
        {
            get { return _NormalSkillId; }
            set { _NormalSkillId = value; }
        }
        /// <summary>
        /// 被动技配置ID列表
        /// </summary>
        private string _PassiveSkillsId;
        /// <summary>
        /// A single string. Splitting it into separate skill IDs, if that happens, is not done in
        /// this class.
        /// </summary>
        [ProtoMember(14, IsRequired = true, Name = "PassiveSkillsId", DataFormat = DataFormat.Default)]
        public string PassiveSkillsId
        {
            get { return _PassiveSkillsId; }
            set { _PassiveSkillsId = value; }
        }
        /// <summary>
        /// 主公光环ID
        /// </summary>
        private int _AuraID;
        /// <summary>
        /// Tags up to 15 fit a one-byte key. This is the last member that does.
        /// </summary>
        [ProtoMember(15, IsRequired = true, Name = "AuraID", DataFormat = DataFormat.TwosComplement)]
        public int AuraID
        {
            get { return _AuraID; }
            set { _AuraID = value; }
        }
        /// <summary>
        /// 种族_RaceConfig
        /// </summary>
        private int _Race;
        /// <summary>
        /// From tag 16 on, every key needs two bytes: (16 &lt;&lt; 3) | 0 = 128, which is past the
        /// 127 limit of a one-byte varint.
        /// </summary>
        [ProtoMember(16, IsRequired = true, Name = "Race", DataFormat = DataFormat.TwosComplement)]
        public int Race
        {
            get { return _Race; }
            set { _Race = value; }
        }
        /// <summary>
        /// 职业_CareerConfig
        /// </summary>
        private int _Career;
        [ProtoMember(17, IsRequired = true, Name = "Career", DataFormat = DataFormat.TwosComplement)]
        public int Career
        {
            get { return _Career; }
            set { _Career = value; }
        }
        /// <summary>
        /// 元素_ElementConfig
        /// </summary>
        private int _Element;
        /// <summary>
        /// Race, Career and Element each hold an ID into another table, as their summaries note. No
        /// lookup or existence check happens here.
        /// </summary>
        [ProtoMember(18, IsRequired = true, Name = "Element", DataFormat = DataFormat.TwosComplement)]
        public int Element
        {
            get { return _Element; }
            set { _Element = value; }
        }
        /// <summary>
        /// 称号ID
        /// </summary>
        private int _Title;
        [ProtoMember(19, IsRequired = true, Name = "Title", DataFormat = DataFormat.TwosComplement)]
        public int Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
        /// <summary>
        /// 运气
        /// </summary>
        private int _LUK;
        [ProtoMember(20, IsRequired = true, Name = "LUK", DataFormat = DataFormat.TwosComplement)]
        public int LUK
        {
            get { return _LUK; }
            set { _LUK = value; }
        }
        /// <summary>
        /// 基础暴击
        /// </summary>
        private int _BaseCriPct;
        /// <summary>
        /// Kept as an int, while its multiplier at tag 22 is a float. The two are combined only by
        /// consuming code.
        /// </summary>
        [ProtoMember(21, IsRequired = true, Name = "BaseCriPct", DataFormat = DataFormat.TwosComplement)]
        public int BaseCriPct
        {
            get { return _BaseCriPct; }
            set { _BaseCriPct = value; }
        }
        /// <summary>
        /// 暴击乘数
        /// </summary>
        private float _CriX;
        /// <summary>
        /// FixedSize writes a float as wire type 5 (fixed32), always four bytes after the key. The
        /// key is (22 &lt;&lt; 3) | 5 = 181, which takes two varint bytes, so the field costs six
        /// bytes even at 0.
        /// </summary>
        [ProtoMember(22, IsRequired = true, Name = "CriX", DataFormat = DataFormat.FixedSize)]
        public float CriX
        {
            get { return _CriX; }
            set { _CriX = value; }
        }
        /// <summary>
        /// 基础闪避
        /// </summary>
        private int _BaseFltPct;
        [ProtoMember(23, IsRequired = true, Name = "BaseFltPct", DataFormat = DataFormat.TwosComplement)]
        public int BaseFltPct
        {
            get { return _BaseFltPct; }
            set { _BaseFltPct = value; }
        }
        /// <summary>
        /// 闪避乘数
        /// </summary>
        private float _FltX;
        /// <summary>
        /// Encoded the same way as CriX: a two-byte key (24 &lt;&lt; 3) | 5 = 197, then four fixed
        /// bytes.
        /// </summary>
        [ProtoMember(24, IsRequired = true, Name = "FltX", DataFormat = DataFormat.FixedSize)]
        public float FltX
        {
            get { return _FltX; }
            set { _FltX = value; }
        }
        /// <summary>
        /// 火属性抵抗系数
        /// </summary>
        private int _FireResX;
        /// <summary>
        /// Tags 25 to 31 hold one resistance coefficient per damage kind, each an int varint.
        /// Negative values are allowed by the type, but each would cost ten bytes.
        /// </summary>
        [ProtoMember(25, IsRequired = true, Name = "FireResX", DataFormat = DataFormat.TwosComplement)]
        public int FireResX
        {
            get { return _FireResX; }
            set { _FireResX = value; }
        }
        /// <summary>
        /// 冰属性抵抗系数
        /// </summary>
        private int _IceResX;
        [ProtoMember(26, IsRequired = true, Name = "IceResX", DataFormat = DataFormat.TwosComplement)]
        public int IceResX
        {
            get { return _IceResX; }
            set { _IceResX = value; }
        }
        /// <summary>
        /// 自然属性抵抗系数
        /// </summary>
        private int _NatureResX;
        [ProtoMember(27, IsRequired = true, Name = "NatureResX", DataFormat = DataFormat.TwosComplement)]
        public int NatureResX
        {
            get { return _NatureResX; }
            set { _NatureResX = value; }
        }
        /// <summary>
        /// 光属性抵抗系数
        /// </summary>
        private int _LightResX;
        [ProtoMember(28, IsRequired = true, Name = "LightResX", DataFormat = DataFormat.TwosComplement)]
        public int LightResX
        {
            get { return _LightResX; }
            set { _LightResX = value; }
        }
        /// <summary>
        /// 暗属性抵抗系数
        /// </summary>
        private int _DarkResX;
        [ProtoMember(29, IsRequired = true, Name = "DarkResX", DataFormat = DataFormat.TwosComplement)]
        public int DarkResX
        {
            get { return _DarkResX; }
            set { _DarkResX = value; }
        }
        /// <summary>
        /// 物理属性抵抗系数
        /// </summary>
        private int _PhysicResX;
        [ProtoMember(30, IsRequired = true, Name = "PhysicResX", DataFormat = DataFormat.TwosComplement)]
        public int PhysicResX
        {
            get { return _PhysicResX; }
            set { _PhysicResX = value; }
        }
        /// <summary>
        /// 魔法属性抵抗系数
        /// </summary>
        private int _MagicResX;
        [ProtoMember(31, IsRequired = true, Name = "MagicResX", DataFormat = DataFormat.TwosComplement)]
        public int MagicResX
        {
            get { return _MagicResX; }
            set { _MagicResX = value; }
        }
        /// <summary>
        /// 星级
        /// </summary>
        private int _Star;
        /// <summary>
        /// Star is the hero's own rating. HeroStarConfig rows are keyed by a Level value, and this
        /// class does not link the two.
        /// </summary>
        [ProtoMember(32, IsRequired = true, Name = "Star", DataFormat = DataFormat.TwosComplement)]
        public int Star
        {
            get { return _Star; }
            set { _Star = value; }
        }
        /// <summary>
        /// 基础物理攻击
        /// </summary>
        private int _ATKBase;
        /// <summary>
        /// Tags 33 to 44 pair each stat as Base then Grow, in the order ATK, DEF, AGI, MIG, HP,
        /// Freedom. Keep each pair on adjacent tags when adding stats, so the table layout stays
        /// readable.
        /// </summary>
        [ProtoMember(33, IsRequired = true, Name = "ATKBase", DataFormat = DataFormat.TwosComplement)]
        public int ATKBase
        {
            get { return _ATKBase; }
            set { _ATKBase = value; }
        }
        /// <summary>
        /// 成长物理攻击
        /// </summary>
        private int _ATKGrow;
        [ProtoMember(34, IsRequired = true, Name = "ATKGrow", DataFormat = DataFormat.TwosComplement)]
        public int ATKGrow
        {
            get { return _ATKGrow; }
            set { _ATKGrow = value; }
        }
        /// <summary>
        /// 基础防御
        /// </summary>
        private int _DEFBase;
        [ProtoMember(35, IsRequired = true, Name = "DEFBase", DataFormat = DataFormat.TwosComplement)]
        public int DEFBase
        {
            get { return _DEFBase; }
            set { _DEFBase = value; }
        }
        /// <summary>
        /// 防御成长
        /// </summary>
        private int _DEFGrow;
        [ProtoMember(36, IsRequired = true, Name = "DEFGrow", DataFormat = DataFormat.TwosComplement)]
        public int DEFGrow
        {
            get { return _DEFGrow; }
            set { _DEFGrow = value; }
        }
        /// <summary>
        /// 基础速度
        /// </summary>
        private int _AGIBase;
        [ProtoMember(37, IsRequired = true, Name = "AGIBase", DataFormat = DataFormat.TwosComplement)]
        public int AGIBase
        {
            get { return _AGIBase; }
            set { _AGIBase = value; }
        }
        /// <summary>
        /// 速度成长
        /// </summary>
        private int _AGIGrow;
        [ProtoMember(38, IsRequired = true, Name = "AGIGrow", DataFormat = DataFormat.TwosComplement)]
        public int AGIGrow
        {
            get { return _AGIGrow; }
            set { _AGIGrow = value; }
        }
        /// <summary>
        /// 基础魔法攻击
        /// </summary>
        private int _MIGBase;
        [ProtoMember(39, IsRequired = true, Name = "MIGBase", DataFormat = DataFormat.TwosComplement)]
        public int MIGBase
        {
            get { return _MIGBase; }
            set { _MIGBase = value; }
        }
        /// <summary>
        /// 魔攻成长
        /// </summary>
        private int _MIGGrow;
        [ProtoMember(40, IsRequired = true, Name = "MIGGrow", DataFormat = DataFormat.TwosComplement)]
        public int MIGGrow
        {
            get { return _MIGGrow; }
            set { _MIGGrow = value; }
        }
        /// <summary>
        /// 基础血量
        /// </summary>
        private int _HPBase;
        [ProtoMember(41, IsRequired = true, Name = "HPBase", DataFormat = DataFormat.TwosComplement)]
        public int HPBase
        {
            get { return _HPBase; }
            set { _HPBase = value; }
        }
        /// <summary>
        /// 血量成长
        /// </summary>
        private int _HPGrow;
        /// <summary>
        /// Like every int here, a large growth value times a level can overflow int in consuming
        /// code. These fields are only storage.
        /// </summary>
        [ProtoMember(42, IsRequired = true, Name = "HPGrow", DataFormat = DataFormat.TwosComplement)]
        public int HPGrow
        {
            get { return _HPGrow; }
            set { _HPGrow = value; }
        }
        /// <summary>
        /// 基础自由度
        /// </summary>
        private int _FreedomBase;
        [ProtoMember(43, IsRequired = true, Name = "FreedomBase", DataFormat = DataFormat.TwosComplement)]
        public int FreedomBase
        {
            get { return _FreedomBase; }
            set { _FreedomBase = value; }
        }
        /// <summary>
        /// 自由度成长
        /// </summary>
        private int _FreedomGrow;
        [ProtoMember(44, IsRequired = true, Name = "FreedomGrow", DataFormat = DataFormat.TwosComplement)]
        public int FreedomGrow
        {
            get { return _FreedomGrow; }
            set { _FreedomGrow = value; }
        }
        /// <summary>
        /// 是否收录到全图鉴
        /// </summary>
        private bool _InIllustration;
        /// <summary>
        /// Booleans go out as a one-byte varint, 0 or 1. With IsRequired, false is written too
        /// rather than skipped.
        /// </summary>
        [ProtoMember(45, IsRequired = true, Name = "InIllustration", DataFormat = DataFormat.Default)]
        public bool InIllustration
        {
            get { return _InIllustration; }
            set { _InIllustration = value; }
        }
        /// <summary>
        /// 回发兵亲和 
        /// </summary>
        private bool _MIPosi;
        /// <summary>
        /// MIPosi and MINega are independent flags, so nothing here prevents a row from setting
        /// both to true.
        /// </summary>
        [ProtoMember(46, IsRequired = true, Name = "MIPosi", DataFormat = DataFormat.Default)]
        public bool MIPosi
        {
            get { return _MIPosi; }
            set { _MIPosi = value; }
        }
        /// <summary>
        /// 回发兵排斥
        /// </summary>
        private bool _MINega;
        /// <summary>
        /// The last tag, 47, in HeroConfig. A new member should take tag 48 or higher so that
        /// existing data keeps its meaning.
        /// </summary>
        [ProtoMember(47, IsRequired = true, Name = "MINega", DataFormat = DataFormat.Default)]
        public bool MINega
        {
            get { return _MINega; }
            set { _MINega = value; }
        }
    }

    /// <summary>
    /// A two-column row pairing a level with an experience value. It has no ID, so the Level value
    /// acts as the row's key for any lookup.
    /// </summary>
    [ProtoContract(Name = "HeroExpConfig")]
    [System.Serializable]
    public class HeroExpConfig : IExtensible
    {
        /// <summary>
        /// Each record type keeps its own buffer for unknown fields, handled the same way as in
        /// HeroConfig.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Returns the stored buffer, or creates and stores one when createIfMissing is true.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        /// <summary>
        /// [level, level+1) : [Exp, Exp+1)
        /// </summary>
        private int _Level;
        /// <summary>
        /// Tag 1 with key byte 0x08, written even when 0 because IsRequired is set.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "Level", DataFormat = DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        /// <summary>
        /// [level, level+1) : [Exp, Exp+1)
        /// </summary>
        private int _Exp;
        /// <summary>
        /// Tag 2 with key byte 0x10. The half-open ranges in the summary are a convention for
        /// readers of the table and are not computed here.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "Exp", DataFormat = DataFormat.TwosComplement)]
        public int Exp
        {
            get { return _Exp; }
            set { _Exp = value; }
        }
    }

    /// <summary>
    /// A star-tier row: the level cap, wake count and the training cost in experience and gold for
    /// one Level value.
    /// </summary>
    [ProtoContract(Name = "HeroStarConfig")]
    [System.Serializable]
    public class HeroStarConfig : IExtensible
    {
        /// <summary>
        /// The extension buffer is per instance, so unknown fields on one row never leak into
        /// another.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        /// <summary>
        /// 等级
        /// </summary>
        private int _Level;
        /// <summary>
        /// Level is the row key for lookups. Duplicate Level rows are not prevented by this class.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "Level", DataFormat = DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        /// <summary>
        /// 等级上限
        /// </summary>
        private int _Limit;
        /// <summary>
        /// Nothing checks Limit against Level or against the HeroExpConfig rows.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "Limit", DataFormat = DataFormat.TwosComplement)]
        public int Limit
        {
            get { return _Limit; }
            set { _Limit = value; }
        }
        /// <summary>
        /// 可进阶次数
        /// </summary>
        private int _WakeTimes;
        [ProtoMember(3, IsRequired = true, Name = "WakeTimes", DataFormat = DataFormat.TwosComplement)]
        public int WakeTimes
        {
            get { return _WakeTimes; }
            set { _WakeTimes = value; }
        }
        /// <summary>
        /// 训练需求经验
        /// </summary>
        private int _NeedExp;
        /// <summary>
        /// NeedExp and Gold are read separately, so a zero in either means only that no cost is
        /// stored. No special case is coded here.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = "NeedExp", DataFormat = DataFormat.TwosComplement)]
        public int NeedExp
        {
            get { return _NeedExp; }
            set { _NeedExp = value; }
        }
        /// <summary>
        /// 训练需求金币
        /// </summary>
        private int _Gold;
        [ProtoMember(5, IsRequired = true, Name = "Gold", DataFormat = DataFormat.TwosComplement)]
        public int Gold
        {
            get { return _Gold; }
            set { _Gold = value; }
        }
    }
    /// <summary>
    /// A training option: its type, the costs in two currencies and a growth range.
    /// </summary>
    [ProtoContract(Name = "HeroTrainConfig")]
    [System.Serializable]
    public class HeroTrainConfig : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Same lazily created extension buffer pattern.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        /// <summary>
        /// 训练类型
        /// </summary>
        private int _TrainType;
        [ProtoMember(1, IsRequired = true, Name = "TrainType", DataFormat = DataFormat.TwosComplement)]
        public int TrainType
        {
            get { return _TrainType; }
            set { _TrainType = value; }
        }
        /// <summary>
        /// 需求水晶
        /// </summary>
        private int _Crystal;
        [ProtoMember(2, IsRequired = true, Name = "Crystal", DataFormat = DataFormat.TwosComplement)]
        public int Crystal
        {
            get { return _Crystal; }
            set { _Crystal = value; }
        }
        /// <summary>
        /// 需求钻石
        /// </summary>
        private int _Diamond;
        [ProtoMember(3, IsRequired = true, Name = "Diamond", DataFormat = DataFormat.TwosComplement)]
        public int Diamond
        {
            get { return _Diamond; }
            set { _Diamond = value; }
        }
        /// <summary>
        /// 能力最低成长
        /// </summary>
        private int _MinGrow;
        /// <summary>
        /// MinGrow and MaxGrow are separate ints, and nothing here keeps MinGrow at or below
        /// MaxGrow. Code that draws a value between them must handle an inverted pair.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = "MinGrow", DataFormat = DataFormat.TwosComplement)]
        public int MinGrow
        {
            get { return _MinGrow; }
            set { _MinGrow = value; }
        }
        /// <summary>
        /// 能力最高成长
        /// </summary>
        private int _MaxGrow;
        [ProtoMember(5, IsRequired = true, Name = "MaxGrow", DataFormat = DataFormat.TwosComplement)]
        public int MaxGrow
        {
            get { return _MaxGrow; }
            set { _MaxGrow = value; }
        }
    }
    /// <summary>
    /// Per-level stat row: experience plus five stat values, with no growth pair, unlike
    /// HeroConfig.
    /// </summary>
    [ProtoContract(Name = "HumanConfig")]
    [System.Serializable]
    public class HumanConfig : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Returns this instance's buffer for unknown fields, creating it only on request.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        /// <summary>
        /// 等级
        /// </summary>
        private int _Level;
        /// <summary>
        /// Level again serves as the row key, tag 1.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "Level", DataFormat = DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        /// <summary>
        /// 经验
        /// </summary>
        private int _Exp;
        [ProtoMember(2, IsRequired = true, Name = "Exp", DataFormat = DataFormat.TwosComplement)]
        public int Exp
        {
            get { return _Exp; }
            set { _Exp = value; }
        }
        /// <summary>
        /// 攻击
        /// </summary>
        private int _ATK;
        [ProtoMember(3, IsRequired = true, Name = "ATK", DataFormat = DataFormat.TwosComplement)]
        public int ATK
        {
            get { return _ATK; }
            set { _ATK = value; }
        }
        /// <summary>
        /// 防御
        /// </summary>
        private int _DEF;
        [ProtoMember(4, IsRequired = true, Name = "DEF", DataFormat = DataFormat.TwosComplement)]
        public int DEF
        {
            get { return _DEF; }
            set { _DEF = value; }
        }
        /// <summary>
        /// 魔攻
        /// </summary>
        private int _MIG;
        [ProtoMember(5, IsRequired = true, Name = "MIG", DataFormat = DataFormat.TwosComplement)]
        public int MIG
        {
            get { return _MIG; }
            set { _MIG = value; }
        }
        /// <summary>
        /// 速度
        /// </summary>
        private int _AGI;
        [ProtoMember(6, IsRequired = true, Name = "AGI", DataFormat = DataFormat.TwosComplement)]
        public int AGI
        {
            get { return _AGI; }
            set { _AGI = value; }
        }
        /// <summary>
        /// 统御
        /// </summary>
        private int _COM;
        /// <summary>
        /// COM is the seventh and last tag. It is still an int varint like the other stats.
        /// </summary>
        [ProtoMember(7, IsRequired = true, Name = "COM", DataFormat = DataFormat.TwosComplement)]
        public int COM
        {
            get { return _COM; }
            set { _COM = value; }
        }
    }
    /// <summary>
    /// An item row keyed by ID, with display text, a type code, an icon name and a price.
    /// </summary>
    [ProtoContract(Name = "ItemConfig")]
    [System.Serializable]
    public class ItemConfig : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Same extension handling as the other contracts.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// 物品编号
        /// </summary>
        private int _ID;
        [ProtoMember(1, IsRequired = true, Name = "ID", DataFormat = DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// 物品名称
        /// </summary>
        private string _Name;
        [ProtoMember(2, IsRequired = true, Name = "Name", DataFormat = DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// 描述文字
        /// </summary>
        private string _Description;
        /// <summary>
        /// Free text, length-prefixed UTF-8 on the wire, so any characters pass through unchanged.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = "Description", DataFormat = DataFormat.Default)]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        /// <summary>
        /// 物品类型
        /// </summary>
        private int _Type;
        /// <summary>
        /// Type is a bare int code. The mapping from code to item kind is not defined in this
        /// class.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = "Type", DataFormat = DataFormat.TwosComplement)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        /// <summary>
        /// 头像
        /// </summary>
        private string _Icon;
        [ProtoMember(5, IsRequired = true, Name = "Icon", DataFormat = DataFormat.Default)]
        public string Icon
        {
            get { return _Icon; }
            set { _Icon = value; }
        }

        /// <summary>
        /// 购入价格
        /// </summary>
        private int _Price;
        /// <summary>
        /// Price is an int, so any total computed from it is bounded by int range in whatever code
        /// multiplies it.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name = "Price", DataFormat = DataFormat.TwosComplement)]
        public int Price
        {
            get { return _Price; }
            set { _Price = value; }
        }
    }
    /// <summary>
    /// A single-column row: each instance carries one filter keyword.
    /// </summary>
    [ProtoContract(Name = "KeywordsFilterConfig")]
    [System.Serializable]
    public class KeywordsFilterConfig : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Unknown fields in a keyword row are kept in this buffer, like in the other record
            // types.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #region keyword
        private string _keyword;
        /// <summary>
        /// The attribute's Name and the property are both lowercase keyword. The tag number 1 is
        /// what actually identifies the field in binary data.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "keyword", DataFormat = DataFormat.Default)]
        public string keyword
        {
            get { return _keyword; }
            set { _keyword = value; }
        }
        #endregion
    }

    /// <summary>
    /// Maps an ID to nine animation slots. The summaries call them names, but every slot is stored
    /// as an int.
    /// </summary>
    [ProtoContract(Name = "MasterAnimConfig")]
    [System.Serializable]
    public class MasterAnimConfig : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Creates the buffer on demand through the shared helper.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// 职业ID
        /// </summary>
        private int _ID;
        [ProtoMember(1, IsRequired = true, Name = "ID", DataFormat = DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// 奔跑的动画名称
        /// </summary>
        private int _Move;
        /// <summary>
        /// The animation slots occupy tags 2 to 10, so all keys stay one byte.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "Move", DataFormat = DataFormat.TwosComplement)]
        public int Move
        {
            get { return _Move; }
            set { _Move = value; }
        }

        /// <summary>
        /// 跳跃动画名称
        /// </summary>
        private int _Jump;
        [ProtoMember(3, IsRequired = true, Name = "Jump", DataFormat = DataFormat.TwosComplement)]
        public int Jump
        {
            get { return _Jump; }
            set { _Jump = value; }
        }

        /// <summary>
        /// 眩晕动画名称
        /// </summary>
        private int _Stun;
        [ProtoMember(4, IsRequired = true, Name = "Stun", DataFormat = DataFormat.TwosComplement)]
        public int Stun
        {
            get { return _Stun; }
            set { _Stun = value; }
        }

        /// <summary>
        /// 死亡动画名称
        /// </summary>
        private int _Die;
        [ProtoMember(5, IsRequired = true, Name = "Die", DataFormat = DataFormat.TwosComplement)]
        public int Die
        {
            get { return _Die; }
            set { _Die = value; }
        }

        /// <summary>
        /// 攻城战站立动画名称
        /// </summary>
        private int _FightIdle;
        [ProtoMember(6, IsRequired = true, Name = "FightIdle", DataFormat = DataFormat.TwosComplement)]
        public int FightIdle
        {
            get { return _FightIdle; }
            set { _FightIdle = value; }
        }

        /// <summary>
        /// 胜利站立动画名称
        /// </summary>
        private int _ShowIdle;
        [ProtoMember(7, IsRequired = true, Name = "ShowIdle", DataFormat = DataFormat.TwosComplement)]
        public int ShowIdle
        {
            get { return _ShowIdle; }
            set { _ShowIdle = value; }
        }

        /// <summary>
        /// 攻城战技能一动画名称
        /// </summary>
        private int _Skill1;
        [ProtoMember(8, IsRequired = true, Name = "Skill1", DataFormat = DataFormat.TwosComplement)]
        public int Skill1
        {
            get { return _Skill1; }
            set { _Skill1 = value; }
        }

        /// <summary>
        /// 攻城战技能二动画名称
        /// </summary>
        private int _Skill2;
        [ProtoMember(9, IsRequired = true, Name = "Skill2", DataFormat = DataFormat.TwosComplement)]
        public int Skill2
        {
            get { return _Skill2; }
            set { _Skill2 = value; }
        }

        /// <summary>
        /// 攻城战逃跑动画名称
        /// </summary>
        private int _Skill3;
        /// <summary>
        /// The field name says Skill3, but its summary describes a separate action. Only the tag
        /// number 10 ties it to stored data.
        /// </summary>
        [ProtoMember(10, IsRequired = true, Name = "Skill3", DataFormat = DataFormat.TwosComplement)]
        public int Skill3
        {
            get { return _Skill3; }
            set { _Skill3 = value; }
        }
    }

    /// <summary>
    /// Attaches an event string to a named animation, split by the IsMale flag.
    /// </summary>
    [ProtoContract(Name = "MasterAnimEventConfig")]
    [System.Serializable]
    public class MasterAnimEventConfig : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // As in the other contracts, the ref argument lets the helper store the newly created
            // buffer on this instance.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// 序号
        /// </summary>
        private int _ID;
        [ProtoMember(1, IsRequired = true, Name = "ID", DataFormat = DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// 性别
        /// </summary>
        private bool _IsMale;
        /// <summary>
        /// A bool encoded as a one-byte varint. With IsRequired, false is still written.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "IsMale", DataFormat = DataFormat.Default)]
        public bool IsMale
        {
            get { return _IsMale; }
            set { _IsMale = value; }
        }

        /// <summary>
        /// 动画名称
        /// </summary>
        private string _AnimName;
        /// <summary>
        /// AnimName is a string here, while MasterAnimConfig stores its slots as ints. Any matching
        /// between the two happens outside these classes.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = "AnimName", DataFormat = DataFormat.Default)]
        public string AnimName
        {
            get { return _AnimName; }
            set { _AnimName = value; }
        }

        /// <summary>
        /// 附加事件
        /// </summary>
        private string _Event;
        /// <summary>
        /// The event text is opaque to this class and is stored as one length-delimited string
        /// under tag 4.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = "Event", DataFormat = DataFormat.Default)]
        public string Event
        {
            get { return _Event; }
            set { _Event = value; }
        }
    }
}
