/*
 * Protobuf-net message for one level row, holding two int fields under tags 1 and 2. Fields the
 * class does not declare are kept in the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace m
{

    /// <summary>
    /// Row of the equipment level table: the experience a level needs.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EquipExpConfig")]
    public class EquipExpConfig : global::ProtoBuf.IExtensible
    {
        public EquipExpConfig() {}
        
        private int _Level;
        /// <summary>
        /// Tag 1 is a varint, so Level 3 is written as 0x08 0x03. IsRequired keeps a 0 on the wire,
        /// and TwosComplement makes a negative value take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        private int _Exp;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Exp
        {
            get { return _Exp; }
            set { _Exp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
