/*
 * Wraps a list of NoticeProto items as the only field of a protobuf-net message; each notice is
 * encoded as a separate tag 1 entry in list order.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// The notices.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"WorldNoticeProto")]
    public class WorldNoticeProto : global::ProtoBuf.IExtensible
    {
        public WorldNoticeProto() {}
        
        /// <summary>
        /// No setter exists, so decoding fills this instance in stream order; the list is never
        /// null, only empty.
        /// </summary>
        private readonly List<NoticeProto> _notices = new List<NoticeProto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"notices", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<NoticeProto> notices
        {
            get { return _notices; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
