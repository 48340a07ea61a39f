/*
 * Declares the protobuf-net message for one row of the raid boss kill ranking: seven required
 * fields at tags 1 to 7 for the player, rank, relation and kill score, and a repeated int list of
 * honours at tag 8. Its first six tags use the same numbers and types as
 * RaidpvpMaxContWinRankInfoProto, so the two rows differ from tag 7 on. Unknown tags are kept in
 * the extension slot.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// A row of the raid boss kill ranking.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RaidbossKillRankInfoProto")]
    public class RaidbossKillRankInfoProto : global::ProtoBuf.IExtensible
    {
        public RaidbossKillRankInfoProto() {}
        
        private int _playerId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"playerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }
        /// <summary>
        /// Written as length-prefixed UTF-8; stays null until it is set or read.
        /// </summary>
        private string _playerName;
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
        /// <summary>
        /// Set by the sender; this class does not compare it with list order or killScore.
        /// </summary>
        private int _rank;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        private int _relation;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"relation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int relation
        {
            get { return _relation; }
            set { _relation = value; }
        }
        private int _killScore;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"killScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int killScore
        {
            get { return _killScore; }
            set { _killScore = value; }
        }
        /// <summary>
        /// Never null; each honour is written unpacked under key 0x40, and reading appends to any
        /// entries already present.
        /// </summary>
        private readonly List<int> _honours = new List<int>();
        [global::ProtoBuf.ProtoMember(8, Name = @"honours", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> honours
        {
            get { return _honours; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
