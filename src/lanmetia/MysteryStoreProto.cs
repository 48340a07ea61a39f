/*
 * Holds the store as a repeated list of slot messages under field 1 and the required int
 * refreshMysteryDiamondNum under field 2, both mapped by protobuf-net field number.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// The mystery store and its refresh price.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MysteryStoreProto")]
    public class MysteryStoreProto : global::ProtoBuf.IExtensible
    {
        public MysteryStoreProto() {}
        
        /// <summary>
        /// The list is created once and has no setter. protobuf-net adds each decoded field-1 entry
        /// to it through the getter, so an empty list writes nothing, and decoding into an existing
        /// instance appends to its entries.
        /// </summary>
        private readonly List<MysteryStoreItemProto> _items = new List<MysteryStoreItemProto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MysteryStoreItemProto> items
        {
            get { return _items; }
        }
        private int _refreshMysteryDiamondNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"refreshMysteryDiamondNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int refreshMysteryDiamondNum
        {
            get { return _refreshMysteryDiamondNum; }
            set { _refreshMysteryDiamondNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
