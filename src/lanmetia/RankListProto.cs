/*
 * Wraps a whole event or season ranking as a protobuf-net message whose only field, tag 1, repeats
 * RankInfoProto rows.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// An event or season ranking.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RankListProto")]
    public class RankListProto : global::ProtoBuf.IExtensible
    {
        public RankListProto() {}
        
        /// <summary>
        /// Rows keep the order in which they are read or added. An empty list writes nothing, so an
        /// empty ranking with no extension data serializes to zero bytes.
        /// </summary>
        private readonly List<RankInfoProto> _list = new List<RankInfoProto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<RankInfoProto> list
        {
            get { return _list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
