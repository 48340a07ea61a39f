/*
 * Describes one step of the total-recharge rewards: the recharge amount needed, as a required int
 * under tag 1, and the RewardItemProto entries given for it, repeated under tag 2.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// One total-recharge reward step.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RechargeItemStaticInfoProto")]
    public class RechargeItemStaticInfoProto : global::ProtoBuf.IExtensible
    {
        public RechargeItemStaticInfoProto() {}
        
        /// <summary>
        /// This field is always written, so a zero threshold still appears on the wire as key 0x08
        /// followed by 0x00.
        /// </summary>
        private int _requireRechargeNum;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"requireRechargeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int requireRechargeNum
        {
            get { return _requireRechargeNum; }
            set { _requireRechargeNum = value; }
        }
        /// <summary>
        /// The list is getter-only and readonly, so callers add entries to the existing list and
        /// cannot swap in another one.
        /// </summary>
        private readonly List<RewardItemProto> _rewardItems = new List<RewardItemProto>();
        [global::ProtoBuf.ProtoMember(2, Name = @"rewardItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<RewardItemProto> rewardItems
        {
            get { return _rewardItems; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
