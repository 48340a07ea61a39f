/*
 * Declares one record, an int ID and five strings, as a protobuf-net contract so that a serializer
 * can read and write it by numbered field tag. Each property is a plain get/set over a private
 * field with no checks, so values pass through exactly as assigned. Tags that the contract does
 * not know are kept in the extension object below rather than dropped, and they are written back
 * on the next serialize.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace m
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AdventureConfig")]
    public class AdventureConfig : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net creates the object through this parameterless constructor and then assigns
        /// members. A field absent from the input keeps its default: 0 for ID and null for the
        /// strings.
        /// </summary>
        public AdventureConfig() {}
        
        private int _ID;
        /// <summary>
        /// TwosComplement writes the int as a plain varint after key 0x08 (tag 1, wire type 0). For
        /// example, ID 300 becomes 0xAC 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Description;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        private string _Choose1Text;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Choose1Text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Choose1Text
        {
            get { return _Choose1Text; }
            set { _Choose1Text = value; }
        }
        private string _Result1Text;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Result1Text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Result1Text
        {
            get { return _Result1Text; }
            set { _Result1Text = value; }
        }
        private string _Choose2Text;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"Choose2Text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Choose2Text
        {
            get { return _Choose2Text; }
            set { _Choose2Text = value; }
        }
        private string _Result2Text;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"Result2Text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Result2Text
        {
            get { return _Result2Text; }
            set { _Result2Text = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
