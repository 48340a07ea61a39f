/*
 * Carries one line of story text together with iconName, charName and an integer pos, as four
 * required protobuf-net fields numbered 1 to 4. The type only stores them; nothing here orders
 * lines or checks the names.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// A story line.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"WordProto")]
    public class WordProto : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts with null strings and pos at zero; protobuf-net fills them while reading.
        /// </summary>
        public WordProto() {}
        
        /// <summary>
        /// The three strings go on the wire as length-prefixed UTF-8, so text of any length or
        /// script fits in one field.
        /// </summary>
        private string _iconName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iconName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string iconName
        {
            get { return _iconName; }
            set { _iconName = value; }
        }
        private string _charName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"charName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string charName
        {
            get { return _charName; }
            set { _charName = value; }
        }
        private int _pos;
        /// <summary>
        /// pos is a plain signed int with no range set here; a negative value still decodes
        /// correctly but takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        private string _text;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string text
        {
            get { return _text; }
            set { _text = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
