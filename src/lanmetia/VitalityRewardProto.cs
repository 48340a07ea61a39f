/*
 * Holds one reward tier: whether it has been claimed, the vitality it needs and what it gives.
 * Fields 1 and 2 are written even when they are false or zero. The reward at field 3 is optional
 * and left out of the message when null, so readers must check it before use.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// A vitality reward.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"VitalityRewardProto")]
    public class VitalityRewardProto : global::ProtoBuf.IExtensible
    {
        public VitalityRewardProto() {}
        
        private bool _gotten;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"gotten", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool gotten
        {
            get { return _gotten; }
            set { _gotten = value; }
        }
        /// <summary>
        /// Plain varint encoding: zero and positive amounts stay short, but a negative value would
        /// take ten bytes on the wire.
        /// </summary>
        private int _requireValue;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"requireValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int requireValue
        {
            get { return _requireValue; }
            set { _requireValue = value; }
        }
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
