/*
 * Wraps one required string under tag 1 so that a bare string can travel as a protobuf message of
 * its own.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// A single string body.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StringValueProto")]
    public class StringValueProto : global::ProtoBuf.IExtensible
    {
        public StringValueProto() {}
        
        private string _value;
        /// <summary>
        /// Inside the setter, value is the implicit setter argument, not this property of the same
        /// name, so the line stores the incoming string in _value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string value
        {
            get { return _value; }
            set { _value = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
