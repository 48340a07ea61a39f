#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_BOSS_REWARD. Part of BossAttackResultProto.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BossRewardProto")]
    public class BossRewardProto : global::ProtoBuf.IExtensible
    {
        public BossRewardProto() {}
        
        private int _bossInstId;
        /// <summary>
        /// IsRequired = true makes protobuf-net write this value even when it is zero.
        /// TwosComplement encodes it as a plain varint, so a negative id takes ten bytes on the
        /// wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"bossInstId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bossInstId
        {
            get { return _bossInstId; }
            set { _bossInstId = value; }
        }
        private bool _hasReward;
        /// <summary>
        /// Written even when false because it is required. It is a separate field, and nothing in
        /// this class ties it to whether any of tags 3 to 8 is set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"hasReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool hasReward
        {
            get { return _hasReward; }
            set { _hasReward = value; }
        }
        private RewardProto _attackReward;
        /// <summary>
        /// Optional nested message: a null value is left off the wire. When the sender omits tag 3,
        /// the property stays null after decoding, so check this and the four reward properties
        /// below for null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"attackReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RewardProto attackReward
        {
            get { return _attackReward; }
            set { _attackReward = value; }
        }
        private RewardProto _findReward;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"findReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RewardProto findReward
        {
            get { return _findReward; }
            set { _findReward = value; }
        }
        private RewardProto _killReward;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"killReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RewardProto killReward
        {
            get { return _killReward; }
            set { _killReward = value; }
        }
        private RewardProto _mvpReward;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"mvpReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RewardProto mvpReward
        {
            get { return _mvpReward; }
            set { _mvpReward = value; }
        }
        private RewardProto _mvp2Reward;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"mvp2Reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RewardProto mvp2Reward
        {
            get { return _mvp2Reward; }
            set { _mvp2Reward = value; }
        }
        private RewardProto _mvp3Reward;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"mvp3Reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RewardProto mvp3Reward
        {
            get { return _mvp3Reward; }
            set { _mvp3Reward = value; }
        }
        /// <summary>
        /// Lazily created store for fields this contract does not declare, so unknown tags read
        /// from a stream are kept and written out again on re-serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
