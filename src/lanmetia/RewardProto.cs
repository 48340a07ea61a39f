/*
 * Groups reward entries into one protobuf-net message, with each entry written as its own
 * RewardItemProto record under tag 1.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// A list of reward entries.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RewardProto")]
    public class RewardProto : global::ProtoBuf.IExtensible
    {
        public RewardProto() {}
        
        /// <summary>
        /// Duplicates are kept as separate entries; nothing in this class merges two items of the
        /// same type and id.
        /// </summary>
        private readonly List<RewardItemProto> _items = new List<RewardItemProto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<RewardItemProto> items
        {
            get { return _items; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
