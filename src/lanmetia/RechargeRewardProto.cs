/*
 * Reports one total-recharge reward as a protobuf-net message: its status code, the recharge
 * amount it needs, and the reward itself as an optional nested RewardProto.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// A total-recharge reward and whether it can be taken.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RechargeRewardProto")]
    public class RechargeRewardProto : global::ProtoBuf.IExtensible
    {
        public RechargeRewardProto() {}
        
        // 0 can be taken, 1 taken, 2 not reached.
        private int _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Like result, this is required, so both ints are written even when they are zero.
        /// </summary>
        private int _requireRechargeNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"requireRechargeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int requireRechargeNum
        {
            get { return _requireRechargeNum; }
            set { _requireRechargeNum = value; }
        }
        /// <summary>
        /// This field is optional. When it is null, tag 3 is left out of the output, and after
        /// reading a message without it the property stays null, so readers must check before use.
        /// </summary>
        private RewardProto _reward;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RewardProto reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
