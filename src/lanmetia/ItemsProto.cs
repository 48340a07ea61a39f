/*
 * Wraps the player's items as a single repeated ItemProto field under tag 1.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// All items of the player.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ItemsProto")]
    public class ItemsProto : global::ProtoBuf.IExtensible
    {
        public ItemsProto() {}
        
        /// <summary>
        /// Readonly and never null; protobuf-net appends each decoded item, keeps wire order, and
        /// writes nothing for an empty list. Duplicate ids are not merged.
        /// </summary>
        private readonly List<ItemProto> _items = new List<ItemProto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ItemProto> items
        {
            get { return _items; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
