/*
 * Combines a required int result code under field 1 with the refreshed list of slot messages under
 * field 2.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// Reply to refreshing the mystery store.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MysteryStoreRefreshResultProto")]
    public class MysteryStoreRefreshResultProto : global::ProtoBuf.IExtensible
    {
        public MysteryStoreRefreshResultProto() {}
        
        private int _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// The list is readonly and never null. protobuf-net fills it through the getter with one
        /// MysteryStoreItemProto per field-2 entry, in wire order. An empty list is not written at
        /// all, so a reader cannot tell an empty list from an absent one.
        /// </summary>
        private readonly List<MysteryStoreItemProto> _items = new List<MysteryStoreItemProto>();
        [global::ProtoBuf.ProtoMember(2, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MysteryStoreItemProto> items
        {
            get { return _items; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
