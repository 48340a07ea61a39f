/*
 * Describes one mail as listed: its id, type, sender id and name, title, short description, send
 * time, read status and a reward flag. All nine fields are required, so each appears on the wire
 * even at 0, false or the default. The ids and times use long or int varints, and the texts are
 * strings.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// A mail as shown in the mail list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MailBriefProto")]
    public class MailBriefProto : global::ProtoBuf.IExtensible
    {
        public MailBriefProto() {}
        
        /// <summary>
        /// A long id, unlike the int ids elsewhere in these messages; MailGottenProto.mailId is
        /// also long, so the two can be matched without narrowing.
        /// </summary>
        private long _mailId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"mailId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long mailId
        {
            get { return _mailId; }
            set { _mailId = value; }
        }
        /// <summary>
        /// A raw int type; this class defines no values for it.
        /// </summary>
        private int _type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// The sender as an int id, sent alongside senderName at tag 8.
        /// </summary>
        private int _fromId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"fromId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int fromId
        {
            get { return _fromId; }
            set { _fromId = value; }
        }
        /// <summary>
        /// The title is sent as UTF-8 text under tag 4.
        /// </summary>
        private string _title;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        // Unread 0, read 1, reward taken 2 (MAIL_STATUS_TYPE).
        private int _status;
        /// <summary>
        /// Stored as a raw int, so a status outside the listed values still deserializes without
        /// error.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// A short text sent with each mail, required like the title.
        /// </summary>
        private string _shortDesc;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"shortDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string shortDesc
        {
            get { return _shortDesc; }
            set { _shortDesc = value; }
        }
        /// <summary>
        /// A plain 64-bit varint; this class does not fix its unit or epoch.
        /// </summary>
        private long _sendTime;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"sendTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long sendTime
        {
            get { return _sendTime; }
            set { _sendTime = value; }
        }
        /// <summary>
        /// The sender's display name, sent separately from fromId.
        /// </summary>
        private string _senderName;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"senderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string senderName
        {
            get { return _senderName; }
            set { _senderName = value; }
        }
        /// <summary>
        /// A bool written as 0 or 1, even when false. It is independent of status, so a mail can
        /// carry hasReward true while marked as taken.
        /// </summary>
        private bool _hasReward;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"hasReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool hasReward
        {
            get { return _hasReward; }
            set { _hasReward = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
