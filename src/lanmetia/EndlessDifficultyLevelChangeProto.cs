#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_EVENT_ENDLESS_DIFFICULTY_LEVEL_CHANGE, S2C_EVENT_ENDLESS_LEVEL_DOWN.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EndlessDifficultyLevelChangeProto")]
    public class EndlessDifficultyLevelChangeProto : global::ProtoBuf.IExtensible
    {
        public EndlessDifficultyLevelChangeProto() {}
        
        private int _difficulty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int difficulty
        {
            get { return _difficulty; }
            set { _difficulty = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private readonly global::System.Collections.Generic.List<EndlessStageBriefInfoProto> _stageList = new global::System.Collections.Generic.List<EndlessStageBriefInfoProto>();
        /// <summary>
        /// Each entry goes out as its own length-delimited block under key 1A. An empty list writes
        /// no bytes, so a reader cannot tell it apart from a list that was never filled.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"stageList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<EndlessStageBriefInfoProto> stageList
        {
            get { return _stageList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
