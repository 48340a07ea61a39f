/*
 * Carries a session string and a user-info string from the server as two required protobuf-net
 * fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Session and user info (JSON text) from the server.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginUserInfoProto")]
    public class LoginUserInfoProto : global::ProtoBuf.IExtensible
    {
        public LoginUserInfoProto() {}
        
        /// <summary>
        /// Both strings travel as length-prefixed UTF-8 text; this class does not check their
        /// contents.
        /// </summary>
        private string _session;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string session
        {
            get { return _session; }
            set { _session = value; }
        }
        /// <summary>
        /// The user info arrives as one opaque string; any parsing of its text happens outside this
        /// class.
        /// </summary>
        private string _userInfo;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"userInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userInfo
        {
            get { return _userInfo; }
            set { _userInfo = value; }
        }
        /// <summary>
        /// Keeps unknown fields read from the wire so they are written back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
