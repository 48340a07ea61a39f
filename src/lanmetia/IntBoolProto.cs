/*
 * Pairs one int with one bool in a two-field protobuf-net message, tags 1 and 2, both required so
 * both are written even at 0 or false.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// An int with a bool flag, e.g. a card instance ID and whether it is recovered.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IntBoolProto")]
    public class IntBoolProto : global::ProtoBuf.IExtensible
    {
        public IntBoolProto() {}
        
        /// <summary>
        /// TwosComplement is plain varint encoding: small positive values take one or two bytes,
        /// but any negative value takes ten bytes on the wire.
        /// </summary>
        private int _intValue;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"intValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int intValue
        {
            get { return _intValue; }
            set { _intValue = value; }
        }
        /// <summary>
        /// A bool with DataFormat.Default is written as a varint 0 or 1; because of IsRequired a
        /// false is still written.
        /// </summary>
        private bool _boolValue;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"boolValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool boolValue
        {
            get { return _boolValue; }
            set { _boolValue = value; }
        }
        /// <summary>
        /// Keeps unknown fields from the wire so they survive a read-then-write round trip; created
        /// lazily through GetExtensionObject.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
