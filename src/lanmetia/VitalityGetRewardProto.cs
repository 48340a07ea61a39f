/*
 * Answers a vitality reward request with a required int result and an optional RewardProto.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Reply to taking a vitality reward.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"VitalityGetRewardProto")]
    public class VitalityGetRewardProto : global::ProtoBuf.IExtensible
    {
        public VitalityGetRewardProto() {}
        
        private int _result;
        /// <summary>
        /// The values of result are not defined in this class. It is written even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private RewardProto _reward;
        /// <summary>
        /// reward is the only optional member here. IsRequired = false lets protobuf-net skip it
        /// when it is null, so a reply can carry a result with no reward, and readers must handle
        /// null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
