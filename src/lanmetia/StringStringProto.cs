/*
 * Holds two required strings as a protobuf-net message. TalkingDataOnEventProto uses it as the
 * element of its parameters list.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Two strings, e.g. a parameter name and value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StringStringProto")]
    public class StringStringProto : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// After construction both strings are null until assigned.
        /// </summary>
        public StringStringProto() {}
        
        private string _stringValue1;
        /// <summary>
        /// Tag 1 is written as UTF-8 behind a length prefix. Because the member is required, an
        /// empty string still goes out as tag byte 0x0A and length 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"stringValue1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string stringValue1
        {
            get { return _stringValue1; }
            set { _stringValue1 = value; }
        }
        private string _stringValue2;
        /// <summary>
        /// Tag 2 uses tag byte 0x12. Nothing here ties its content to stringValue1, so what each
        /// half means is up to the callers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"stringValue2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string stringValue2
        {
            get { return _stringValue2; }
            set { _stringValue2 = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
