/*
 * Declares the protobuf-net message for one equipped weapon: an id at tag 1 and a level at tag 2,
 * both required varints, plus an extension slot for unknown tags.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// An equipped weapon of a PvP opponent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PvPWeaponInfoProto")]
    public class PvPWeaponInfoProto : global::ProtoBuf.IExtensible
    {
        public PvPWeaponInfoProto() {}
        
        /// <summary>
        /// Both fields are written even at 0; id 12 with level 3 encodes as 0x08 0x0C 0x10 0x03,
        /// four bytes.
        /// </summary>
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
