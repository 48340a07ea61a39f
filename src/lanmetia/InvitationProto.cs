/*
 * Gathers a player's invitation data into one protobuf-net message: the referee's id and name, how
 * many players were invited, and one InviteStatusProto per reward series. The three scalar fields
 * are required. The status list is a repeated field that protobuf-net fills by adding to the
 * existing list, so readers get an empty list rather than null when no series are sent.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// The player's invitation state: referee, invited count and reward series.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"InvitationProto")]
    public class InvitationProto : global::ProtoBuf.IExtensible
    {
        public InvitationProto() {}
        
        /// <summary>
        /// The referee is an int id here; 0 is still written because of IsRequired.
        /// </summary>
        private int _referee;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"referee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int referee
        {
            get { return _referee; }
            set { _referee = value; }
        }
        /// <summary>
        /// Required string, sent under tag 2 as length-prefixed UTF-8 text.
        /// </summary>
        private string _refereeName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"refereeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string refereeName
        {
            get { return _refereeName; }
            set { _refereeName = value; }
        }
        /// <summary>
        /// Kept as a separate int from the status list; nothing here keeps the two in step.
        /// </summary>
        private int _invitedPlayerNum;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"invitedPlayerNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int invitedPlayerNum
        {
            get { return _invitedPlayerNum; }
            set { _invitedPlayerNum = value; }
        }
        /// <summary>
        /// Readonly and never null; each InviteStatusProto is written as its own length-prefixed
        /// submessage under tag 4, and list order is preserved.
        /// </summary>
        private readonly List<InviteStatusProto> _status = new List<InviteStatusProto>();
        [global::ProtoBuf.ProtoMember(4, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<InviteStatusProto> status
        {
            get { return _status; }
        }
        /// <summary>
        /// Keeps fields with undeclared tags so they are written back on re-serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
