/*
 * Protobuf-net message for one model part: an int ID under tag 1 and four strings under tags 2 to
 * 5, each written as length-prefixed UTF-8. Fields the class does not declare are kept in the
 * extension object, so they survive being written back.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace m
{

    /// <summary>
    /// One model part of an equipment piece; rows sharing an ID make up one piece. Offset and Rotation
    /// are "x;y;z" or empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EquipSetConfig")]
    public class EquipSetConfig : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net builds instances through this parameterless constructor. The string fields
        /// start null until they are set or read.
        /// </summary>
        public EquipSetConfig() {}
        
        private int _ID;
        /// <summary>
        /// ID 12 is written as 0x08 0x0C. IsRequired writes the field even when it is 0, so an ID
        /// of 0 still reaches the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Model;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Model", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Model
        {
            get { return _Model; }
            set { _Model = value; }
        }
        private string _Bone;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Bone", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Bone
        {
            get { return _Bone; }
            set { _Bone = value; }
        }
        private string _Offset;
        /// <summary>
        /// Tag 4 with wire type 2 gives the key byte 0x22, followed by the length and the UTF-8
        /// bytes. The x;y;z text is carried as is, with no parsing here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Offset", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Offset
        {
            get { return _Offset; }
            set { _Offset = value; }
        }
        private string _Rotation;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"Rotation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Rotation
        {
            get { return _Rotation; }
            set { _Rotation = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
