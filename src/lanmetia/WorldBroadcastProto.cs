/*
 * Wraps a list of BroadcastProto items as the single repeated field of a protobuf-net message;
 * each item is written as its own entry under tag 1.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// The broadcasts to scroll.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"WorldBroadcastProto")]
    public class WorldBroadcastProto : global::ProtoBuf.IExtensible
    {
        public WorldBroadcastProto() {}
        
        /// <summary>
        /// Readonly and created here, so callers add or clear items rather than replace the list;
        /// an empty list yields an empty message.
        /// </summary>
        private readonly List<BroadcastProto> _broadcasts = new List<BroadcastProto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"broadcasts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<BroadcastProto> broadcasts
        {
            get { return _broadcasts; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
