/*
 * Gives the compact form of one stage block held in StageStateBriefProto.blocks: index, type,
 * enemyId and awaken, each a required varint under tags 1 to 4. StageBlockProto uses the same tags
 * 1 and 2, but its tag 3 is contentId and its tag 4 is a nested reward message. Reading one
 * message type as the other would therefore misparse tag 4.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// A stage block as kept in the stage state.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StageBlockBriefProto")]
    public class StageBlockBriefProto : global::ProtoBuf.IExtensible
    {
        public StageBlockBriefProto() {}
        
        private int _index;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        // EVENT_TYPE
        private int _type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _enemyId;
        /// <summary>
        /// Always written, so an enemy id of 0 is sent as an explicit 0 rather than being left out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"enemyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int enemyId
        {
            get { return _enemyId; }
            set { _enemyId = value; }
        }
        // 1 when the monster is awakened.
        private int _awaken;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"awaken", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int awaken
        {
            get { return _awaken; }
            set { _awaken = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
