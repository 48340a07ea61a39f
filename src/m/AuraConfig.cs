/*
 * Declares one record as a protobuf-net contract: an int ID, three strings, two ints and one
 * float, numbered as tags 1 to 7. Each property only stores what it is given, with no range checks
 * or links to other records. The serializer matches data to members by tag number. Renaming a
 * property still reads existing data, but changing its tag number does not.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace m
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AuraConfig")]
    public class AuraConfig : global::ProtoBuf.IExtensible
    {
        public AuraConfig() {}
        
        private int _ID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private string _Description;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        private string _Icon;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Icon
        {
            get { return _Icon; }
            set { _Icon = value; }
        }
        private int _PropertyType;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"PropertyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PropertyType
        {
            get { return _PropertyType; }
            set { _PropertyType = value; }
        }
        private int _PropertyBase;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"PropertyBase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PropertyBase
        {
            get { return _PropertyBase; }
            set { _PropertyBase = value; }
        }
        private float _PropertyPer;
        /// <summary>
        /// FixedSize sends the float as four little-endian bytes after key 0x3D (tag 7, wire type
        /// 5). For example, 0.5 is written 0x3D 00 00 00 3F, and every value costs five bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"PropertyPer", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float PropertyPer
        {
            get { return _PropertyPer; }
            set { _PropertyPer = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Extensible.GetExtensionObject creates the unknown-field store only when createIfMissing
        /// is true. With false it returns whatever is held, which stays null until some unknown tag
        /// has been read.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
