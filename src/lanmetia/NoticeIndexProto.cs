/*
 * Describes one entry as six required protobuf-net fields: an int id, a name, a content-type flag,
 * an int type, a content string and an int button type. Each field is written on every encode,
 * even when it is 0.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// A link inside a notice.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NoticeIndexProto")]
    public class NoticeIndexProto : global::ProtoBuf.IExtensible
    {
        public NoticeIndexProto() {}
        
        private int _indexId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int indexId
        {
            get { return _indexId; }
            set { _indexId = value; }
        }
        private string _indexName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"indexName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string indexName
        {
            get { return _indexName; }
            set { _indexName = value; }
        }
        // 0 static, 1 dynamic.
        private int _indexContentType;
        /// <summary>
        /// Nothing here checks the value, so any int decodes, and code reading the field must
        /// handle values other than the two named above.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"indexContentType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int indexContentType
        {
            get { return _indexContentType; }
            set { _indexContentType = value; }
        }
        private int _indexType;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"indexType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int indexType
        {
            get { return _indexType; }
            set { _indexType = value; }
        }
        private string _indexContent;
        /// <summary>
        /// indexContent is a length-prefixed UTF-8 string. A 300-byte text costs the one-byte tag
        /// 0x2A, two length bytes and then the 300 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"indexContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string indexContent
        {
            get { return _indexContent; }
            set { _indexContent = value; }
        }
        private int _additionalButtonType;
        /// <summary>
        /// Written even when 0, so a reader always finds field 6 in messages this class encodes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"additionalButtonType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int additionalButtonType
        {
            get { return _additionalButtonType; }
            set { _additionalButtonType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
