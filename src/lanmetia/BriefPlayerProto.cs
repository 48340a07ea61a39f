/*
 * Describes another player in summary form: identity, display data, a list of int honours,
 * presence flags and comrade ranking values. The contract is shared by friend and comrade messages
 * and by BriefPlayersProto. All twelve scalar fields are required, so protobuf-net writes every
 * number and bool even when it is zero or false. The honours list is written only when it holds
 * entries.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_SOCIAL_FRIEND_ADDED, S2C_SOCIAL_FRIEND_GET_REQ, S2C_SOCIAL_COMRADE_ADDED,
    /// S2C_SOCIAL_COMRADE_GET_REQ. Part of BriefPlayersProto.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BriefPlayerProto")]
    public class BriefPlayerProto : global::ProtoBuf.IExtensible
    {
        public BriefPlayerProto() {}
        
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _name;
        /// <summary>
        /// Encoded as length-prefixed UTF-8 text. The backing field starts null until a value is
        /// decoded or assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private bool _isMale;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"isMale", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isMale
        {
            get { return _isMale; }
            set { _isMale = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _icon;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        /// <summary>
        /// Repeated ints are written as one tag per element, unpacked, because IsPacked is not set.
        /// protobuf-net fills this readonly list in place on decode, so it is never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _honours = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(6, Name = @"honours", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> honours
        {
            get { return _honours; }
        }
        private long _leaveTime;
        /// <summary>
        /// A signed 64-bit varint passed through with no conversion in this class. A zero value is
        /// still written because the field is required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"leaveTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long leaveTime
        {
            get { return _leaveTime; }
            set { _leaveTime = value; }
        }
        private bool _isFriend;
        /// <summary>
        /// isFriend and inGame are independent required bools, and each value is encoded as a
        /// varint of 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"isFriend", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isFriend
        {
            get { return _isFriend; }
            set { _isFriend = value; }
        }
        private bool _inGame;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"inGame", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool inGame
        {
            get { return _inGame; }
            set { _inGame = value; }
        }
        private int _comradeRank;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"comradeRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int comradeRank
        {
            get { return _comradeRank; }
            set { _comradeRank = value; }
        }
        private long _comradeScore;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"comradeScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long comradeScore
        {
            get { return _comradeScore; }
            set { _comradeScore = value; }
        }
        private long _comradeSharedScore;
        /// <summary>
        /// comradeScore and comradeSharedScore are separate longs. This class enforces no relation
        /// between them, and both use the same encoding as leaveTime.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"comradeSharedScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long comradeSharedScore
        {
            get { return _comradeSharedScore; }
            set { _comradeSharedScore = value; }
        }
        private int _recommendType;
        /// <summary>
        /// A plain int with no validation or mapping in this class. Any value the sender supplies,
        /// negative ones included, is kept as is.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"recommendType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int recommendType
        {
            get { return _recommendType; }
            set { _recommendType = value; }
        }
        /// <summary>
        /// Unknown-field store, as in the other contracts, so extra tags survive a decode and
        /// re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
