#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_EVENT_ENDLESS_REWARD_COMPLETE_STAGE.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EndlessCompleteStageRewardProto")]
    public class EndlessCompleteStageRewardProto : global::ProtoBuf.IExtensible
    {
        public EndlessCompleteStageRewardProto() {}
        
        private RewardProto _normalCompleteReward;
        /// <summary>
        /// This is written only when non-null, under key 0A, and left null when a received message
        /// lacks field 1. Callers must therefore check each reward separately.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"normalCompleteReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RewardProto normalCompleteReward
        {
            get { return _normalCompleteReward; }
            set { _normalCompleteReward = value; }
        }
        private RewardProto _firstCompleteDifficultyReward;
        /// <summary>
        /// This has the same type as field 1, so the field number alone (key 12) decides which
        /// property a decoded reward lands in.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"firstCompleteDifficultyReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RewardProto firstCompleteDifficultyReward
        {
            get { return _firstCompleteDifficultyReward; }
            set { _firstCompleteDifficultyReward = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
