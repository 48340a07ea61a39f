#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// A whole mail.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MailProto")]
    public class MailProto : global::ProtoBuf.IExtensible
    {
        public MailProto() {}
        
        private long _mailId;
        /// <summary>
        /// IsRequired makes protobuf-net write mailId even when it is 0. TwosComplement encodes it
        /// as a plain varint, so 300 takes two bytes (0xAC 0x02) after the one-byte tag 0x08, while
        /// any negative value takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"mailId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long mailId
        {
            get { return _mailId; }
            set { _mailId = value; }
        }
        private int _type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private long _FromId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"FromId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long FromId
        {
            get { return _FromId; }
            set { _FromId = value; }
        }
        private string _title;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        private string _description;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string description
        {
            get { return _description; }
            set { _description = value; }
        }
        private RewardProto _reward;
        /// <summary>
        /// This is the only optional member here. A null reward writes no field, and a message
        /// without field 6 leaves reward null after reading, so callers must check for null before
        /// using it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RewardProto reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        private int _status;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        private long _sendTime;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"sendTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long sendTime
        {
            get { return _sendTime; }
            set { _sendTime = value; }
        }
        private string _senderName;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"senderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string senderName
        {
            get { return _senderName; }
            set { _senderName = value; }
        }
        /// <summary>
        /// Holds fields whose numbers this class does not declare, so decoding and re-encoding
        /// keeps them. The library creates the store on first need when createIfMissing is true;
        /// otherwise it returns the current value, which may be null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
