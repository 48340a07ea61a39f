/*
 * Holds a score reward reply: the score reached, the reward granted for it, the next reward, and
 * how much score is still needed to reach it. The two reward messages are optional and stay null
 * when the sender leaves them out. Both integers are required and are written on every encode.
 * Code reading scoreReward or nextReward must check them for null first.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_EVENT_REWARD_SCORE.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventScoreRewardProto")]
    public class EventScoreRewardProto : global::ProtoBuf.IExtensible
    {
        public EventScoreRewardProto() {}
        
        private int _rewardScore;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"rewardScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rewardScore
        {
            get { return _rewardScore; }
            set { _rewardScore = value; }
        }
        private RewardProto _scoreReward;
        /// <summary>
        /// This nested message is written length-delimited under tag 0x12. A null value is skipped
        /// on write, so the reader sees the field as absent and leaves it null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"scoreReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RewardProto scoreReward
        {
            get { return _scoreReward; }
            set { _scoreReward = value; }
        }
        private RewardProto _nextReward;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nextReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RewardProto nextReward
        {
            get { return _nextReward; }
            set { _nextReward = value; }
        }
        private int _nextRewardScoreLeft;
        /// <summary>
        /// Negative values are legal in two's-complement varint form but cost ten bytes each; for
        /// example, -1 takes ten bytes after its tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"nextRewardScoreLeft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nextRewardScoreLeft
        {
            get { return _nextRewardScoreLeft; }
            set { _nextRewardScoreLeft = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
