/*
 * Lists what a finished stage gives out: one optional explore reward, any number of gold box
 * rewards, and an optional wrapper of stage ids. The explore reward and the gold boxes share one
 * reward type, so only the tag decides which role an entry has.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// Rewards for completing a stage.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StageCompleteProto")]
    public class StageCompleteProto : global::ProtoBuf.IExtensible
    {
        public StageCompleteProto() {}
        
        private RewardProto _exploreReward;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"exploreReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RewardProto exploreReward
        {
            get { return _exploreReward; }
            set { _exploreReward = value; }
        }
        private readonly List<RewardProto> _goldBoxes = new List<RewardProto>();
        /// <summary>
        /// Created with the object and filled in place on read; a completion with no gold boxes
        /// yields an empty list, not null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"goldBoxes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<RewardProto> goldBoxes
        {
            get { return _goldBoxes; }
        }
        private IntValuesProto _stageOpenIds;
        /// <summary>
        /// Because the ids sit in a wrapper message, null means the field was absent, while an
        /// empty wrapper means it was sent with no ids.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"stageOpenIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public IntValuesProto stageOpenIds
        {
            get { return _stageOpenIds; }
            set { _stageOpenIds = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
