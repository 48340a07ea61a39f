/*
 * Declares the protobuf-net message holding two optional reward messages, contReward at tag 1 and
 * dailyReward at tag 2, plus an extension slot for unknown tags.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Rewards for PvP win streaks.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PvPRewardProto")]
    public class PvPRewardProto : global::ProtoBuf.IExtensible
    {
        public PvPRewardProto() {}
        
        /// <summary>
        /// IsRequired is false, so a null reward is left off the wire and a reader that sees no tag
        /// 1 leaves this null; callers must check before use.
        /// </summary>
        private RewardProto _contReward;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"contReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RewardProto contReward
        {
            get { return _contReward; }
            set { _contReward = value; }
        }
        private RewardProto _dailyReward;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"dailyReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RewardProto dailyReward
        {
            get { return _dailyReward; }
            set { _dailyReward = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
