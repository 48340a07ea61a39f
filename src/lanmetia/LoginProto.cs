/*
 * Carries the fields of the login request as one protobuf-net message: the session text, user id
 * and user type as strings, the server and third-party ids as ints, and a sixth string. All six
 * fields are required, so each is written on every message. The extension object keeps any
 * undeclared tags for round trips.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Login request sent after connecting to the game server.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginProto")]
    public class LoginProto : global::ProtoBuf.IExtensible
    {
        public LoginProto() {}
        
        /// <summary>
        /// The session is sent as length-prefixed UTF-8 text under tag 1; the class does not check
        /// its format or length.
        /// </summary>
        private string _loginsession;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"loginsession", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string loginsession
        {
            get { return _loginsession; }
            set { _loginsession = value; }
        }
        /// <summary>
        /// The user id is a string here, not an int, so any text value is passed through unchanged.
        /// </summary>
        private string _userid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"userid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userid
        {
            get { return _userid; }
            set { _userid = value; }
        }
        /// <summary>
        /// The user type is also free text; this class defines no fixed set of values.
        /// </summary>
        private string _usertype;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"usertype", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string usertype
        {
            get { return _usertype; }
            set { _usertype = value; }
        }
        /// <summary>
        /// A plain int server id; 0 is still written because of IsRequired.
        /// </summary>
        private int _serverid;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"serverid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int serverid
        {
            get { return _serverid; }
            set { _serverid = value; }
        }
        /// <summary>
        /// Required int at tag 5; negative values are accepted and take ten bytes.
        /// </summary>
        private int _thirdpartyid;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"thirdpartyid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int thirdpartyid
        {
            get { return _thirdpartyid; }
            set { _thirdpartyid = value; }
        }
        /// <summary>
        /// Required string at tag 6 with no meaning given here; it travels like the other strings.
        /// </summary>
        private string _stringValue1;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"stringValue1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string stringValue1
        {
            get { return _stringValue1; }
            set { _stringValue1 = value; }
        }
        /// <summary>
        /// Keeps unknown fields so they survive a read-then-write round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
