/*
 * Wraps a single required long under tag 1, so one 64-bit number can travel as a full protobuf-net
 * message body.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// A single long body.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LongValueProto")]
    public class LongValueProto : global::ProtoBuf.IExtensible
    {
        public LongValueProto() {}
        
        /// <summary>
        /// A 64-bit varint: values up to 127 take one byte and large ones up to ten, and a negative
        /// value always takes ten.
        /// </summary>
        private long _value;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long value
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
