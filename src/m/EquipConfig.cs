/*
 * Describes one equipment row as a protobuf-net message of thirty required fields. They are four
 * text fields, five integer stats each followed by a float Grow value, Luck without one, two
 * floats, seven ResX ints, two skill ints and two ';' strings left unparsed here. Floats use
 * FixedSize at four bytes each and ints use plain varints. No member computes anything from the
 * values; the type only stores them.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace m
{

    /// <summary>
    /// Row of the equipment table. PassiveSkills is a ';' list of passive skill ids and Ability a ';' list of
    /// "level:type:value" blocks; the global EquipConfig parses both.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EquipConfig")]
    public class EquipConfig : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net calls this before reading; strings start null and numbers zero until their
        /// tags are read.
        /// </summary>
        public EquipConfig() {}
        
        /// <summary>
        /// ID is tag 1, and tags follow declaration order from 1 to 30; changing any number would
        /// misread existing table data.
        /// </summary>
        private int _ID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// Name, Icon, Model and Description are strings at tags 2 to 5, written as length-prefixed
        /// UTF-8.
        /// </summary>
        private string _Name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private string _Icon;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Icon
        {
            get { return _Icon; }
            set { _Icon = value; }
        }
        private string _Model;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Model", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Model
        {
            get { return _Model; }
            set { _Model = value; }
        }
        private string _Description;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        /// <summary>
        /// Type is a bare int; this type does not state which values are valid.
        /// </summary>
        private int _Type;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        /// <summary>
        /// ATK, DEF, AGI, MIG and COM are each an int paired with a float Grow field on the next
        /// tag. The pairs interleave, so ATK is 7 and ATKGrow 8, DEF 9 and DEFGrow 10, and so on up
        /// to COMGrow at 16.
        /// </summary>
        private int _ATK;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"ATK", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ATK
        {
            get { return _ATK; }
            set { _ATK = value; }
        }
        /// <summary>
        /// FixedSize writes the float as four bytes whatever its value, the standard 32-bit layout,
        /// so no scaling or rounding happens on the wire.
        /// </summary>
        private float _ATKGrow;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"ATKGrow", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float ATKGrow
        {
            get { return _ATKGrow; }
            set { _ATKGrow = value; }
        }
        private int _DEF;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"DEF", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DEF
        {
            get { return _DEF; }
            set { _DEF = value; }
        }
        private float _DEFGrow;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"DEFGrow", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float DEFGrow
        {
            get { return _DEFGrow; }
            set { _DEFGrow = value; }
        }
        /// <summary>
        /// AGI comes before MIG here, while WeaponAbilityProto orders mig before agi; tag numbers,
        /// not field order, decide how values are matched.
        /// </summary>
        private int _AGI;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"AGI", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int AGI
        {
            get { return _AGI; }
            set { _AGI = value; }
        }
        private float _AGIGrow;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"AGIGrow", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float AGIGrow
        {
            get { return _AGIGrow; }
            set { _AGIGrow = value; }
        }
        private int _MIG;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"MIG", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MIG
        {
            get { return _MIG; }
            set { _MIG = value; }
        }
        private float _MIGGrow;
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name = @"MIGGrow", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float MIGGrow
        {
            get { return _MIGGrow; }
            set { _MIGGrow = value; }
        }
        private int _COM;
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name = @"COM", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int COM
        {
            get { return _COM; }
            set { _COM = value; }
        }
        private float _COMGrow;
        [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name = @"COMGrow", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float COMGrow
        {
            get { return _COMGrow; }
            set { _COMGrow = value; }
        }
        /// <summary>
        /// Luck at tag 17 has no Grow partner, which is why CriX follows straight after it.
        /// </summary>
        private int _Luck;
        [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name = @"Luck", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Luck
        {
            get { return _Luck; }
            set { _Luck = value; }
        }
        /// <summary>
        /// CriX and FltX are floats at tags 18 and 19, while the seven ResX fields after them are
        /// ints, so the X suffix alone does not tell the encoding.
        /// </summary>
        private float _CriX;
        [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name = @"CriX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float CriX
        {
            get { return _CriX; }
            set { _CriX = value; }
        }
        private float _FltX;
        [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name = @"FltX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float FltX
        {
            get { return _FltX; }
            set { _FltX = value; }
        }
        /// <summary>
        /// The seven ResX ints take tags 20 to 26 in the order Fire, Ice, Nature, Light, Dark,
        /// Physic, Magic; the type allows negative values, but each one costs ten bytes on the
        /// wire.
        /// </summary>
        private int _FireResX;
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
        /// <summary>
        /// AddPassiveSkill is a single int at tag 27, apart from the PassiveSkills string at tag
        /// 29, and the type does not relate the two.
        /// </summary>
        private int _AddPassiveSkill;
        [global::ProtoBuf.ProtoMember(27, IsRequired = true, Name = @"AddPassiveSkill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int AddPassiveSkill
        {
            get { return _AddPassiveSkill; }
            set { _AddPassiveSkill = value; }
        }
        /// <summary>
        /// Skill1ID is one int id at tag 28, with no list form.
        /// </summary>
        private int _Skill1ID;
        [global::ProtoBuf.ProtoMember(28, IsRequired = true, Name = @"Skill1ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Skill1ID
        {
            get { return _Skill1ID; }
            set { _Skill1ID = value; }
        }
        /// <summary>
        /// Kept as one string: "2001;2002" yields two ids after a split on ';', and an empty string
        /// splits into one empty part rather than none.
        /// </summary>
        private string _PassiveSkills;
        [global::ProtoBuf.ProtoMember(29, IsRequired = true, Name = @"PassiveSkills", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PassiveSkills
        {
            get { return _PassiveSkills; }
            set { _PassiveSkills = value; }
        }
        /// <summary>
        /// Each ';' block has three ':' parts, so "1:2:30;5:2:45" splits first into two blocks and
        /// then each block into level, type and value.
        /// </summary>
        private string _Ability;
        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name = @"Ability", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Ability
        {
            get { return _Ability; }
            set { _Ability = value; }
        }
        /// <summary>
        /// Keeps columns whose tags this type does not know, so reading and rewriting a row does
        /// not drop them; it stays null until one is seen or created.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
