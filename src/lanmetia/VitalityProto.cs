/*
 * Carries the vitality total with its reward tiers and task entries as one protobuf-net message.
 * The total at tag 1 is written even when it is zero. Rewards and items are the repeated tags 2
 * and 3, and each element is sent as its own entry, so an empty list adds no bytes.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// The vitality value, its rewards and its tasks.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"VitalityProto")]
    public class VitalityProto : global::ProtoBuf.IExtensible
    {
        public VitalityProto() {}
        
        private int _vitalityValue;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"vitalityValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int vitalityValue
        {
            get { return _vitalityValue; }
            set { _vitalityValue = value; }
        }
        /// <summary>
        /// Readonly and filled at construction, so it is never null; with no setter, decoding
        /// appends into this same list.
        /// </summary>
        private readonly List<VitalityRewardProto> _rewards = new List<VitalityRewardProto>();
        [global::ProtoBuf.ProtoMember(2, Name = @"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<VitalityRewardProto> rewards
        {
            get { return _rewards; }
        }
        private readonly List<VitalityItemProto> _items = new List<VitalityItemProto>();
        [global::ProtoBuf.ProtoMember(3, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<VitalityItemProto> items
        {
            get { return _items; }
        }
        /// <summary>
        /// Stays null until a field with an unknown tag is read.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
