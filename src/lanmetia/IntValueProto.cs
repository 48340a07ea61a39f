/*
 * Wraps a single required int under tag 1, so one number can travel as a full protobuf-net message
 * body.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// A single int body, shared by many requests and replies.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IntValueProto")]
    public class IntValueProto : global::ProtoBuf.IExtensible
    {
        public IntValueProto() {}
        
        /// <summary>
        /// IsRequired means a 0 is still written as a tag and value; a negative value such as -1
        /// costs ten bytes under TwosComplement.
        /// </summary>
        private int _value;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int value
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
