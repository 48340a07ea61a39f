/*
 * Holds one row of a difficulty ranking as a protobuf-net message: eight required scalar fields
 * under tags 1 to 8, plus a repeated int field under tag 9. Instances travel as nested,
 * length-delimited values inside the list of EndlessDifficultyRankListProto. The tag numbers, not
 * the property names or declaration order, fix the wire layout, so changing any of them breaks
 * compatibility with the peer.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Part of EndlessDifficultyRankListProto.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EndlessDifficultyRankInfoProto")]
    public class EndlessDifficultyRankInfoProto : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net uses this public parameterless constructor to create the instance before it
        /// fills the fields from the stream.
        /// </summary>
        public EndlessDifficultyRankInfoProto() {}
        
        private int _rank;
        /// <summary>
        /// Tag 1 with the varint wire type gives the key byte (1 &lt;&lt; 3) | 0 = 0x08, so a rank
        /// of 5 encodes as 08 05. IsRequired = true makes the serializer write the field even when
        /// it holds 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        private int _playerId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"playerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }
        /// <summary>
        /// Stays null until it is assigned or read from the stream.
        /// </summary>
        private string _playerName;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"playerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string playerName
        {
            get { return _playerName; }
            set { _playerName = value; }
        }
        private int _playerLevel;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"playerLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int playerLevel
        {
            get { return _playerLevel; }
            set { _playerLevel = value; }
        }
        private int _playerIcon;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"playerIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int playerIcon
        {
            get { return _playerIcon; }
            set { _playerIcon = value; }
        }
        private int _relation;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"relation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int relation
        {
            get { return _relation; }
            set { _relation = value; }
        }
        private int _difficulty;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int difficulty
        {
            get { return _difficulty; }
            set { _difficulty = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// The field is readonly and the property has no setter, so the serializer adds decoded
        /// values to this same list and callers edit it in place. Without IsPacked, each element
        /// goes out with its own key, (9 &lt;&lt; 3) | 0 = 0x48, so three values cost three key
        /// bytes. An empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _honours = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(9, Name = @"honours", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> honours
        {
            get { return _honours; }
        }
        /// <summary>
        /// Stores fields whose tags this class does not declare. GetExtensionObject creates this
        /// store only when createIfMissing is true, so unknown data survives a read followed by a
        /// rewrite.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
