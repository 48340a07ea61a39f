/*
 * Describes all stalls of one owner as a protobuf-net message: owner ID and name, an optional
 * IntValuesProto of open levels, a password with an enabled flag, and a repeated list of
 * StallProto entries. The list is created once with the object and only its contents change, so
 * reading and writing fill and drain the same instance.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// A player's market stalls.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StallsProto")]
    public class StallsProto : global::ProtoBuf.IExtensible
    {
        public StallsProto() {}
        
        private int _ownerId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ownerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ownerId
        {
            get { return _ownerId; }
            set { _ownerId = value; }
        }
        private string _ownerName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"ownerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ownerName
        {
            get { return _ownerName; }
            set { _ownerName = value; }
        }
        private IntValuesProto _stallOpenLevel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"stallOpenLevel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public IntValuesProto stallOpenLevel
        {
            get { return _stallOpenLevel; }
            set { _stallOpenLevel = value; }
        }
        private string _password;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string password
        {
            get { return _password; }
            set { _password = value; }
        }
        private bool _passwordEnabled;
        /// <summary>
        /// passwordEnabled is a separate required flag, so password text can be present while the
        /// flag is false; both are written on every serialization.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"passwordEnabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool passwordEnabled
        {
            get { return _passwordEnabled; }
            set { _passwordEnabled = value; }
        }
        /// <summary>
        /// Readonly and never null: with no setter, protobuf-net adds decoded StallProto items to
        /// this existing list, so merging into an already filled object appends rather than
        /// replaces; each element is written as its own length-prefixed entry under tag 6.
        /// </summary>
        private readonly List<StallProto> _stalls = new List<StallProto>();
        [global::ProtoBuf.ProtoMember(6, Name = @"stalls", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<StallProto> stalls
        {
            get { return _stalls; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
