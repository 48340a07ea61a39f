/*
 * Describes a notice as nine required scalar fields and a repeated list of NoticeIndexProto
 * entries, all mapped by protobuf-net field number. The ids, the two long times, the title and
 * picture strings, the content and the status travel as plain fields. Each index entry is encoded
 * as its own nested message under field 10. Entries are decoded in wire order, so the order on the
 * wire is the order in indexes.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// A notice or poster.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NoticeProto")]
    public class NoticeProto : global::ProtoBuf.IExtensible
    {
        public NoticeProto() {}
        
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _tag;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"tag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        private int _type;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private string _title;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        private string _titlePic;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"titlePic", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string titlePic
        {
            get { return _titlePic; }
            set { _titlePic = value; }
        }
        private long _startTime;
        /// <summary>
        /// Nothing here checks that startTime is not after endTime. Both are plain varints, and a
        /// negative value costs ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long startTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }
        private long _endTime;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long endTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }
        private string _content;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        // 0 unread, 1 read.
        private int _status;
        /// <summary>
        /// No check limits status to the two values above; any int round-trips unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// Field number 10 still fits a one-byte tag (0x52 for a length-delimited field), as does
        /// any number up to 15. The list has no setter: protobuf-net adds decoded entries through
        /// the getter, an empty list writes nothing, and decoding into an instance already in use
        /// appends to it.
        /// </summary>
        private readonly List<NoticeIndexProto> _indexes = new List<NoticeIndexProto>();
        [global::ProtoBuf.ProtoMember(10, Name = @"indexes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<NoticeIndexProto> indexes
        {
            get { return _indexes; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
