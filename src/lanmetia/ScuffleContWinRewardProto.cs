/*
 * Pairs a scuffle win streak length with the reward for reaching it in a protobuf-net message: a
 * required int under tag 1 and an optional RewardProto under tag 2.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Reward for reaching a scuffle win streak.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ScuffleContWinRewardProto")]
    public class ScuffleContWinRewardProto : global::ProtoBuf.IExtensible
    {
        public ScuffleContWinRewardProto() {}
        
        private int _contWinNum;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"contWinNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int contWinNum
        {
            get { return _contWinNum; }
            set { _contWinNum = value; }
        }
        /// <summary>
        /// The reward is null when it was not sent. An empty but non-null RewardProto is still
        /// written, as key 0x12 followed by length 0.
        /// </summary>
        private RewardProto _contWinReward;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"contWinReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RewardProto contWinReward
        {
            get { return _contWinReward; }
            set { _contWinReward = value; }
        }
        /// <summary>
        /// Undeclared fields are stored here and written back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
