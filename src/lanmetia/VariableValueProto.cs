/*
 * Pairs a required int id with a required long value as a generic protobuf key-value entry.
 * VariableValuesProto holds lists of these entries.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// An int key with a long value: an HP, a slot card, a mail ID.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"VariableValueProto")]
    public class VariableValueProto : global::ProtoBuf.IExtensible
    {
        public VariableValueProto() {}
        
        private int _id;
        /// <summary>
        /// id is a 32-bit key. Nothing here checks it for uniqueness within a list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private long _value;
        /// <summary>
        /// value is 64-bit, so a number above int.MaxValue such as 3000000000 fits. It takes five
        /// bytes as a TwosComplement varint, while a negative value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
