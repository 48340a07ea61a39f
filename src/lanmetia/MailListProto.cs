/*
 * Groups MailBriefProto entries under one typeGroup in a single protobuf-net message.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// The mails of one type group.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MailListProto")]
    public class MailListProto : global::ProtoBuf.IExtensible
    {
        public MailListProto() {}
        
        /// <summary>
        /// Required int at tag 1; the class does not check that each brief belongs to this group.
        /// </summary>
        private int _typeGroup;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"typeGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int typeGroup
        {
            get { return _typeGroup; }
            set { _typeGroup = value; }
        }
        /// <summary>
        /// Readonly and never null; protobuf-net appends each decoded brief in wire order, and an
        /// empty group writes only the typeGroup.
        /// </summary>
        private readonly List<MailBriefProto> _mailBriefs = new List<MailBriefProto>();
        [global::ProtoBuf.ProtoMember(2, Name = @"mailBriefs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MailBriefProto> mailBriefs
        {
            get { return _mailBriefs; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
