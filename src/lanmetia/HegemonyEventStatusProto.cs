/*
 * Holds the player's full hegemony event status: a result code, the current and previous level,
 * land, tax figures, the defending formation, two time values and the land needed for the next
 * level. A nested opponent list comes after these. Fields 1 to 12 are required scalars, so each is
 * written even when zero; only opponent may be missing, and it is then null. Integers and longs
 * use varint encoding. taxRate is a fixed four-byte float, which keeps its exact bits across a
 * round trip.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_EVENT_HEGEMONY_EVENT_STATUS.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HegemonyEventStatusProto")]
    public class HegemonyEventStatusProto : global::ProtoBuf.IExtensible
    {
        public HegemonyEventStatusProto() {}
        
        private int _result;
        /// <summary>
        /// The result is kept as a raw integer; this class maps it to no named outcome.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// level and lastLevel are sent independently; nothing here checks how one relates to the
        /// other.
        /// </summary>
        private int _lastLevel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"lastLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lastLevel
        {
            get { return _lastLevel; }
            set { _lastLevel = value; }
        }
        private int _land;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"land", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int land
        {
            get { return _land; }
            set { _land = value; }
        }
        private int _tax;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"tax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tax
        {
            get { return _tax; }
            set { _tax = value; }
        }
        private int _defendFormationId;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"defendFormationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int defendFormationId
        {
            get { return _defendFormationId; }
            set { _defendFormationId = value; }
        }
        private long _protectTime;
        /// <summary>
        /// This is a long varint, like nextPermitGetTaxTime below. Both time fields must stay long,
        /// because their wire values may exceed int range.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"protectTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long protectTime
        {
            get { return _protectTime; }
            set { _protectTime = value; }
        }
        private int _landGrowValue;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"landGrowValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int landGrowValue
        {
            get { return _landGrowValue; }
            set { _landGrowValue = value; }
        }
        private float _taxRate;
        /// <summary>
        /// FixedSize makes this a fixed32 field: tag byte 0x4D ((9 &lt;&lt; 3) | 5) followed by
        /// four little-endian bytes. Any float, such as 0.5f, therefore takes exactly five bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"taxRate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float taxRate
        {
            get { return _taxRate; }
            set { _taxRate = value; }
        }
        private int _maxTax;
        /// <summary>
        /// tax and maxTax arrive as separate values, and this class applies no limit between them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"maxTax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int maxTax
        {
            get { return _maxTax; }
            set { _maxTax = value; }
        }
        private long _nextPermitGetTaxTime;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"nextPermitGetTaxTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nextPermitGetTaxTime
        {
            get { return _nextPermitGetTaxTime; }
            set { _nextPermitGetTaxTime = value; }
        }
        private int _nextLevelRequireLandNum;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"nextLevelRequireLandNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nextLevelRequireLandNum
        {
            get { return _nextLevelRequireLandNum; }
            set { _nextLevelRequireLandNum = value; }
        }
        private HegemonyOpponentListProto _opponent;
        /// <summary>
        /// This optional nested list sits under tag 0x6A (field 13, length-delimited). It stays
        /// null when omitted, so check it before reading opponent.list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"opponent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public HegemonyOpponentListProto opponent
        {
            get { return _opponent; }
            set { _opponent = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
