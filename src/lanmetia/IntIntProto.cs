/*
 * Carries two required ints under tags 1 and 2, with no meaning of its own; each message that
 * embeds it decides what the pair stands for.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Two ints whose meaning depends on the message that carries them.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IntIntProto")]
    public class IntIntProto : global::ProtoBuf.IExtensible
    {
        public IntIntProto() {}
        
        /// <summary>
        /// The tag numbers, not the property names, identify each value on the wire, so swapping
        /// the ProtoMember numbers would swap intValue1 and intValue2 for any peer that keeps the
        /// old numbers.
        /// </summary>
        private int _intValue1;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"intValue1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int intValue1
        {
            get { return _intValue1; }
            set { _intValue1 = value; }
        }
        private int _intValue2;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"intValue2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int intValue2
        {
            get { return _intValue2; }
            set { _intValue2 = value; }
        }
        /// <summary>
        /// Unknown fields read from the wire are kept here and written back out, so extra data is
        /// not lost when a message is passed on.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
