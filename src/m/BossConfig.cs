/*
 * Declares one record with 39 members as a protobuf-net contract: ints, strings, two floats and
 * two bools, numbered as tags 1 to 39 without gaps. Every property is a plain get/set with no
 * validation, so negative, zero or large numbers and null strings are stored as assigned. Members
 * whose names share a stem, such as ATKBase and ATKGrow, are independent fields, and no code here
 * combines them. Tags above 15 need a two-byte key on the wire, so the later members cost one
 * extra byte each to encode.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace m
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BossConfig")]
    public class BossConfig : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net calls this constructor before filling members. Any tag missing from the
        /// input leaves 0, false or null in its field.
        /// </summary>
        public BossConfig() {}
        
        private int _ID;
        /// <summary>
        /// Field numbers are the wire identity. Reordering these declarations changes nothing, but
        /// changing a tag number makes existing data land in the wrong member or in the extension
        /// store.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Name;
        /// <summary>
        /// Name is length-delimited under key 0x12 (tag 2, wire type 2).
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private string _ModelName;
        /// <summary>
        /// ModelName and Icon are only stored text. This class does not check that they are
        /// non-empty or that they refer to anything.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"ModelName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ModelName
        {
            get { return _ModelName; }
            set { _ModelName = value; }
        }
        private string _Icon;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Icon
        {
            get { return _Icon; }
            set { _Icon = value; }
        }
        private int _PScale;
        /// <summary>
        /// PScale, POffsetX, POffsetY and Scale use TwosComplement. A negative value such as -1 is
        /// written as a ten-byte varint, while a small positive such as 5 takes one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"PScale", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PScale
        {
            get { return _PScale; }
            set { _PScale = value; }
        }
        private int _POffsetX;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"POffsetX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int POffsetX
        {
            get { return _POffsetX; }
            set { _POffsetX = value; }
        }
        private int _POffsetY;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"POffsetY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int POffsetY
        {
            get { return _POffsetY; }
            set { _POffsetY = value; }
        }
        private int _Scale;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"Scale", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Scale
        {
            get { return _Scale; }
            set { _Scale = value; }
        }
        private int _StartEnergy;
        /// <summary>
        /// StartEnergy is an int stored as given, and values of any sign are accepted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"StartEnergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int StartEnergy
        {
            get { return _StartEnergy; }
            set { _StartEnergy = value; }
        }
        private int _ActiveSkillId;
        /// <summary>
        /// ActiveSkillId and NormalSkillId are single ints, whereas PassiveSkillsId at tag 12 is a
        /// string. Switching tag 12 to a numeric type would no longer match the length-delimited
        /// wire type already written for it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"ActiveSkillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ActiveSkillId
        {
            get { return _ActiveSkillId; }
            set { _ActiveSkillId = value; }
        }
        private int _NormalSkillId;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"NormalSkillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int NormalSkillId
        {
            get { return _NormalSkillId; }
            set { _NormalSkillId = value; }
        }
        private string _PassiveSkillsId;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"PassiveSkillsId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PassiveSkillsId
        {
            get { return _PassiveSkillsId; }
            set { _PassiveSkillsId = value; }
        }
        private int _Element;
        /// <summary>
        /// Element is a bare int with no enum type here, so any number is accepted and written as a
        /// varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"Element", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Element
        {
            get { return _Element; }
            set { _Element = value; }
        }
        private int _AuraID;
        /// <summary>
        /// AuraID is stored as a plain int and nothing here looks it up. An id with no matching
        /// record is not detected at this level.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name = @"AuraID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int AuraID
        {
            get { return _AuraID; }
            set { _AuraID = value; }
        }
        private int _LUK;
        /// <summary>
        /// Tag 15 is the last tag with a one-byte key (15 &lt;&lt; 3 = 120, 0x78). From tag 16 on,
        /// keys need two varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name = @"LUK", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LUK
        {
            get { return _LUK; }
            set { _LUK = value; }
        }
        private int _BaseCriPct;
        /// <summary>
        /// BaseCriPct at tag 16 is keyed 0x80 0x01, so a value of 10 is encoded as 0x80 0x01 0x0A.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name = @"BaseCriPct", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BaseCriPct
        {
            get { return _BaseCriPct; }
            set { _BaseCriPct = value; }
        }
        private float _CriX;
        /// <summary>
        /// CriX is a fixed32 float keyed 0x8D 0x01 (tag 17, wire type 5). A value of 1.5 is written
        /// as 00 00 C0 3F, little-endian.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name = @"CriX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float CriX
        {
            get { return _CriX; }
            set { _CriX = value; }
        }
        private int _BaseFltPct;
        [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name = @"BaseFltPct", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BaseFltPct
        {
            get { return _BaseFltPct; }
            set { _BaseFltPct = value; }
        }
        private float _FltX;
        /// <summary>
        /// FltX is encoded the same way as CriX, but under key 0x9D 0x01 for tag 19.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name = @"FltX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float FltX
        {
            get { return _FltX; }
            set { _FltX = value; }
        }
        private int _FireResX;
        /// <summary>
        /// The seven ResX members at tags 20 to 26 are ints, unlike CriX and FltX. They hold whole
        /// numbers only and go out as varints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name = @"FireResX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int FireResX
        {
            get { return _FireResX; }
            set { _FireResX = value; }
        }
        private int _IceResX;
        [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name = @"IceResX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int IceResX
        {
            get { return _IceResX; }
            set { _IceResX = value; }
        }
        private int _NatureResX;
        [global::ProtoBuf.ProtoMember(22, IsRequired = true, Name = @"NatureResX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int NatureResX
        {
            get { return _NatureResX; }
            set { _NatureResX = value; }
        }
        private int _LightResX;
        [global::ProtoBuf.ProtoMember(23, IsRequired = true, Name = @"LightResX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LightResX
        {
            get { return _LightResX; }
            set { _LightResX = value; }
        }
        private int _DarkResX;
        [global::ProtoBuf.ProtoMember(24, IsRequired = true, Name = @"DarkResX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DarkResX
        {
            get { return _DarkResX; }
            set { _DarkResX = value; }
        }
        private int _PhysicResX;
        [global::ProtoBuf.ProtoMember(25, IsRequired = true, Name = @"PhysicResX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PhysicResX
        {
            get { return _PhysicResX; }
            set { _PhysicResX = value; }
        }
        private int _MagicResX;
        [global::ProtoBuf.ProtoMember(26, IsRequired = true, Name = @"MagicResX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MagicResX
        {
            get { return _MagicResX; }
            set { _MagicResX = value; }
        }
        private int _Star;
        /// <summary>
        /// Star is a plain int with no range limit here. Zero and negative values are written like
        /// any other value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(27, IsRequired = true, Name = @"Star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Star
        {
            get { return _Star; }
            set { _Star = value; }
        }
        private int _ATKBase;
        /// <summary>
        /// The Base/Grow pairs from ATKBase at tag 28 to HPGrow at tag 37 are ten independent ints.
        /// This class holds no formula joining them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(28, IsRequired = true, Name = @"ATKBase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ATKBase
        {
            get { return _ATKBase; }
            set { _ATKBase = value; }
        }
        private int _ATKGrow;
        [global::ProtoBuf.ProtoMember(29, IsRequired = true, Name = @"ATKGrow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ATKGrow
        {
            get { return _ATKGrow; }
            set { _ATKGrow = value; }
        }
        private int _DEFBase;
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name = @"DEFBase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DEFBase
        {
            get { return _DEFBase; }
            set { _DEFBase = value; }
        }
        private int _DEFGrow;
        [global::ProtoBuf.ProtoMember(31, IsRequired = true, Name = @"DEFGrow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DEFGrow
        {
            get { return _DEFGrow; }
            set { _DEFGrow = value; }
        }
        private int _AGIBase;
        [global::ProtoBuf.ProtoMember(32, IsRequired = true, Name = @"AGIBase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int AGIBase
        {
            get { return _AGIBase; }
            set { _AGIBase = value; }
        }
        private int _AGIGrow;
        [global::ProtoBuf.ProtoMember(33, IsRequired = true, Name = @"AGIGrow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int AGIGrow
        {
            get { return _AGIGrow; }
            set { _AGIGrow = value; }
        }
        private int _MIGBase;
        [global::ProtoBuf.ProtoMember(34, IsRequired = true, Name = @"MIGBase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MIGBase
        {
            get { return _MIGBase; }
            set { _MIGBase = value; }
        }
        private int _MIGGrow;
        [global::ProtoBuf.ProtoMember(35, IsRequired = true, Name = @"MIGGrow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MIGGrow
        {
            get { return _MIGGrow; }
            set { _MIGGrow = value; }
        }
        private int _HPBase;
        [global::ProtoBuf.ProtoMember(36, IsRequired = true, Name = @"HPBase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HPBase
        {
            get { return _HPBase; }
            set { _HPBase = value; }
        }
        private int _HPGrow;
        [global::ProtoBuf.ProtoMember(37, IsRequired = true, Name = @"HPGrow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HPGrow
        {
            get { return _HPGrow; }
            set { _HPGrow = value; }
        }
        private bool _MIPosi;
        /// <summary>
        /// Bools are varints of 0 or 1. Because of IsRequired, a false MIPosi is still written, as
        /// key 0xB0 0x02 then 0x00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(38, IsRequired = true, Name = @"MIPosi", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool MIPosi
        {
            get { return _MIPosi; }
            set { _MIPosi = value; }
        }
        private bool _MINega;
        /// <summary>
        /// MINega at tag 39 uses key 0xB8 0x02. MIPosi and MINega are separate flags, and nothing
        /// here stops both from being true.
        /// </summary>
        [global::ProtoBuf.ProtoMember(39, IsRequired = true, Name = @"MINega", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool MINega
        {
            get { return _MINega; }
            set { _MINega = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unknown tags met while deserializing are kept in extensionObject and written back on the
        /// next serialize. Data carrying members this class lacks therefore passes through intact.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
