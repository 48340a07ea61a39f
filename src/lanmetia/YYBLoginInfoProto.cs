/*
 * Bundles seven required string values and a list of friend open ids, all of which accompany a
 * sign-in, into one protobuf-net message. Each string field is written whenever it is set.
 * friendOpenIds is repeated field 8 with one string entry per id, so an empty list adds nothing.
 * The type only carries the values; it does not check, store or compare any of them.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// Channel sign-in data sent after login.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"YYBLoginInfoProto")]
    public class YYBLoginInfoProto : global::ProtoBuf.IExtensible
    {
        public YYBLoginInfoProto() {}
        
        /// <summary>
        /// platform is tag 1 here but tag 8 in YYBPayRequestProto. The two messages share several
        /// field names under different tag numbers, so keep each type's numbers as they are when
        /// editing.
        /// </summary>
        private string _platform;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string platform
        {
            get { return _platform; }
            set { _platform = value; }
        }
        private string _openid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"openid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string openid
        {
            get { return _openid; }
            set { _openid = value; }
        }
        private string _openkey;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"openkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string openkey
        {
            get { return _openkey; }
            set { _openkey = value; }
        }
        private string _paytoken;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"paytoken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string paytoken
        {
            get { return _paytoken; }
            set { _paytoken = value; }
        }
        /// <summary>
        /// pf and pfkey are carried as opaque strings at tags 5 and 6.
        /// </summary>
        private string _pf;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"pf", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string pf
        {
            get { return _pf; }
            set { _pf = value; }
        }
        private string _pfkey;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"pfkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string pfkey
        {
            get { return _pfkey; }
            set { _pfkey = value; }
        }
        /// <summary>
        /// zoneid is a string rather than an int, so any numeric form is left to whoever fills it.
        /// </summary>
        private string _zoneid;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"zoneid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string zoneid
        {
            get { return _zoneid; }
            set { _zoneid = value; }
        }
        /// <summary>
        /// Never null; decoding appends one entry per id in stream order, and duplicates are kept
        /// as sent.
        /// </summary>
        private readonly List<string> _friendOpenIds = new List<string>();
        [global::ProtoBuf.ProtoMember(8, Name = @"friendOpenIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> friendOpenIds
        {
            get { return _friendOpenIds; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
