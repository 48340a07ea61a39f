/*
 * Reports a mail reward taken, keyed by type group and mail id, with the reward as an optional
 * submessage.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Reward taken from a mail.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MailGottenProto")]
    public class MailGottenProto : global::ProtoBuf.IExtensible
    {
        public MailGottenProto() {}
        
        /// <summary>
        /// The group the mail belongs to, matching the typeGroup used in MailListProto.
        /// </summary>
        private int _typeGroup;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"typeGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int typeGroup
        {
            get { return _typeGroup; }
            set { _typeGroup = value; }
        }
        /// <summary>
        /// A long id so it can match MailBriefProto.mailId directly.
        /// </summary>
        private long _mailId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"mailId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long mailId
        {
            get { return _mailId; }
            set { _mailId = value; }
        }
        /// <summary>
        /// Optional: null when tag 3 is absent, and nothing is written for a null reward, so
        /// readers must check for null.
        /// </summary>
        private RewardProto _reward;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RewardProto reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
