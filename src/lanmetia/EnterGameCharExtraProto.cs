/*
 * Delivers two extra login values: a bool flag under tag 1 and a string updateUrl under tag 2.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_LOGIN_EXTRA.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EnterGameCharExtraProto")]
    public class EnterGameCharExtraProto : global::ProtoBuf.IExtensible
    {
        public EnterGameCharExtraProto() {}
        
        private bool _fbShared;
        /// <summary>
        /// A bool goes out as a one-byte varint, 0 or 1, after key 0x08. IsRequired makes the
        /// serializer write it even when it is false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"fbShared", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool fbShared
        {
            get { return _fbShared; }
            set { _fbShared = value; }
        }
        /// <summary>
        /// Written as UTF-8 with a length prefix under key 0x12. The property is null until it is
        /// set or read.
        /// </summary>
        private string _updateUrl;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"updateUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string updateUrl
        {
            get { return _updateUrl; }
            set { _updateUrl = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
