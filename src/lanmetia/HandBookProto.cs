/*
 * Carries two raw byte arrays as optional length-delimited fields 1 and 2. This class gives their
 * contents no meaning. Any reading of individual bits belongs to the code that consumes the
 * message.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Part of EnterGameCharProto.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HandBookProto")]
    public class HandBookProto : global::ProtoBuf.IExtensible
    {
        public HandBookProto() {}
        
        /// <summary>
        /// An optional byte array stays null when its field is absent, so readers must treat null
        /// separately from a zero-length array.
        /// </summary>
        private byte[] _bitSet1;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"bitSet1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] bitSet1
        {
            get { return _bitSet1; }
            set { _bitSet1 = value; }
        }
        private byte[] _bitSet2;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"bitSet2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] bitSet2
        {
            get { return _bitSet2; }
            set { _bitSet2 = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
