/*
 * Describes one entry of an opponent list: the player's identity, level and icon, nobility level,
 * land, tax, kingdom rank and a stage id. All nine fields are required varint or string values, so
 * each is written on every encode even when zero. This class validates none of them.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Part of HegemonyOpponentListProto.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HegemonyOpponentProto")]
    public class HegemonyOpponentProto : global::ProtoBuf.IExtensible
    {
        public HegemonyOpponentProto() {}
        
        private int _playerId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"playerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }
        private string _playerName;
        /// <summary>
        /// The name is length-delimited under tag 0x12: a five-character ASCII name encodes as
        /// 0x12, then 0x05, then five bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"playerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string playerName
        {
            get { return _playerName; }
            set { _playerName = value; }
        }
        private int _playerLevel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"playerLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int playerLevel
        {
            get { return _playerLevel; }
            set { _playerLevel = value; }
        }
        private int _playerIcon;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"playerIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int playerIcon
        {
            get { return _playerIcon; }
            set { _playerIcon = value; }
        }
        private int _nobilityLevel;
        /// <summary>
        /// This is a plain integer with no range enforced. Negative values decode as written and
        /// take ten varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"nobilityLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nobilityLevel
        {
            get { return _nobilityLevel; }
            set { _nobilityLevel = value; }
        }
        private int _land;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"land", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int land
        {
            get { return _land; }
            set { _land = value; }
        }
        /// <summary>
        /// Unlike the status message, which sends tax, taxRate and maxTax, this is a single tax
        /// integer with no rate or cap beside it.
        /// </summary>
        private int _tax;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"tax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tax
        {
            get { return _tax; }
            set { _tax = value; }
        }
        private int _kingdomRank;
        /// <summary>
        /// kingdomRank is independent of any HegemonyKingdomRankListProto, so keeping the two
        /// consistent is up to whoever fills them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"kingdomRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int kingdomRank
        {
            get { return _kingdomRank; }
            set { _kingdomRank = value; }
        }
        private int _stageId;
        /// <summary>
        /// Tags 1 to 9 are all taken. A new field needs an unused number, because the reader
        /// matches values by tag, not by name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"stageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stageId
        {
            get { return _stageId; }
            set { _stageId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
