/*
 * Carries one optional season notice under tag 1 and any number of event notices under tag 2, both
 * of the same nested notice type. seasonNotice is null when the sender left it out, while
 * eventNotices is never null because it is created with the object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// The season notice and the event posters.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SeasonNoticeProto")]
    public class SeasonNoticeProto : global::ProtoBuf.IExtensible
    {
        public SeasonNoticeProto() {}
        
        private NoticeProto _seasonNotice;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"seasonNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public NoticeProto seasonNotice
        {
            get { return _seasonNotice; }
            set { _seasonNotice = value; }
        }
        private readonly List<NoticeProto> _eventNotices = new List<NoticeProto>();
        /// <summary>
        /// Each notice is written as its own length-prefixed entry, in list order, and that order
        /// survives the round trip.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"eventNotices", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<NoticeProto> eventNotices
        {
            get { return _eventNotices; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
