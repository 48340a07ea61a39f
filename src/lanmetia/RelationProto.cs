/*
 * Bundles the player's social state into one protobuf-net message. It holds four optional
 * BriefPlayersProto groups, for friends, friend requests, comrades and comrade requests, then two
 * required ints. Each group is null when absent from the data, so a message can carry any subset
 * of the groups. The two ints are always written.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Friends, comrades and the requests to the player.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RelationProto")]
    public class RelationProto : global::ProtoBuf.IExtensible
    {
        public RelationProto() {}
        
        /// <summary>
        /// A null group and an empty one differ on the wire. An empty but non-null group still
        /// writes its tag with length zero (bytes 0x0A 0x00), while a null group writes nothing.
        /// </summary>
        private BriefPlayersProto _friends;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"friends", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BriefPlayersProto friends
        {
            get { return _friends; }
            set { _friends = value; }
        }
        private BriefPlayersProto _beFriendRequests;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"beFriendRequests", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BriefPlayersProto beFriendRequests
        {
            get { return _beFriendRequests; }
            set { _beFriendRequests = value; }
        }
        private BriefPlayersProto _comrades;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"comrades", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BriefPlayersProto comrades
        {
            get { return _comrades; }
            set { _comrades = value; }
        }
        private BriefPlayersProto _beComradeRequests;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"beComradeRequests", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BriefPlayersProto beComradeRequests
        {
            get { return _beComradeRequests; }
            set { _beComradeRequests = value; }
        }
        /// <summary>
        /// This is a signed varint under tag 5, written even when it is zero.
        /// </summary>
        private int _removeComradeTimeLeft;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"removeComradeTimeLeft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int removeComradeTimeLeft
        {
            get { return _removeComradeTimeLeft; }
            set { _removeComradeTimeLeft = value; }
        }
        /// <summary>
        /// This is a required int under tag 6 with key byte 0x30. Nothing in this class compares it
        /// with the number of players in friends.
        /// </summary>
        private int _friendNumLimit;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"friendNumLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int friendNumLimit
        {
            get { return _friendNumLimit; }
            set { _friendNumLimit = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
