/*
 * Reports a weapon id paired with the level it reached, as a two-field protobuf-net message that
 * writes both values even when they are zero.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// New level of a strengthened weapon.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"WeaponLevelExperienceProto")]
    public class WeaponLevelExperienceProto : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Leaves both ints at zero until protobuf-net fills them from the stream.
        /// </summary>
        public WeaponLevelExperienceProto() {}
        
        /// <summary>
        /// The type carries no experience amount despite its name, only this id and the level at
        /// tag 2.
        /// </summary>
        private int _weaponId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"weaponId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int weaponId
        {
            get { return _weaponId; }
            set { _weaponId = value; }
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
