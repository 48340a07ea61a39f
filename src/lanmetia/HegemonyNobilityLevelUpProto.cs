/*
 * Reports a nobility level-up: the new level, its land growth value, tax rate and tax cap, and the
 * land needed for the level after it. All five fields are required. The tax rate is a fixed
 * four-byte float, while the integers use varint encoding. The values share names and types with
 * fields of HegemonyEventStatusProto, but nothing here copies them across.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_EVENT_HEGEMONY_LEVEL_UP.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HegemonyNobilityLevelUpProto")]
    public class HegemonyNobilityLevelUpProto : global::ProtoBuf.IExtensible
    {
        public HegemonyNobilityLevelUpProto() {}
        
        private int _newLevel;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"newLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int newLevel
        {
            get { return _newLevel; }
            set { _newLevel = value; }
        }
        private int _newLevelLandGrow;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"newLevelLandGrow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int newLevelLandGrow
        {
            get { return _newLevelLandGrow; }
            set { _newLevelLandGrow = value; }
        }
        private float _newLevelTaxRate;
        /// <summary>
        /// This is fixed32 under tag 0x1D ((3 &lt;&lt; 3) | 5), so the rate is carried as its exact
        /// float bits; a rate of 0.25f takes five bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"newLevelTaxRate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float newLevelTaxRate
        {
            get { return _newLevelTaxRate; }
            set { _newLevelTaxRate = value; }
        }
        private int _nextLevelRequireLandNum;
        /// <summary>
        /// This is field 4 here but field 12 in the status message. Tag numbers belong to each
        /// message, so each class keeps its own.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"nextLevelRequireLandNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nextLevelRequireLandNum
        {
            get { return _nextLevelRequireLandNum; }
            set { _nextLevelRequireLandNum = value; }
        }
        private int _newLevelMaxTax;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"newLevelMaxTax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int newLevelMaxTax
        {
            get { return _newLevelMaxTax; }
            set { _newLevelMaxTax = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
