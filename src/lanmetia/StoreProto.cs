/*
 * Describes a store as a protobuf-net message: a required int store type, then StoreCardBagProto
 * entries under tag 2 and StoreItemProto entries under tag 3.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// A store with its card bags and items.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StoreProto")]
    public class StoreProto : global::ProtoBuf.IExtensible
    {
        public StoreProto() {}
        
        private int _storeType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"storeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int storeType
        {
            get { return _storeType; }
            set { _storeType = value; }
        }
        /// <summary>
        /// The list is readonly and has only a getter, so protobuf-net adds into this same instance
        /// when reading. Merging into a StoreProto that already has bags appends to them instead of
        /// replacing them. The list starts empty and is never null.
        /// </summary>
        private readonly List<StoreCardBagProto> _cardBags = new List<StoreCardBagProto>();
        [global::ProtoBuf.ProtoMember(2, Name = @"cardBags", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<StoreCardBagProto> cardBags
        {
            get { return _cardBags; }
        }
        /// <summary>
        /// Each item is written as its own length-delimited tag 3 record, and an empty list writes
        /// nothing at all.
        /// </summary>
        private readonly List<StoreItemProto> _items = new List<StoreItemProto>();
        [global::ProtoBuf.ProtoMember(3, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<StoreItemProto> items
        {
            get { return _items; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
