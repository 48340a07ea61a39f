/*
 * Asks to strengthen one weapon by sending its id and the levelupTime value as two required varint
 * fields of a protobuf-net message.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Request to strengthen a weapon.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"WeaponStrengthenRequestProto")]
    public class WeaponStrengthenRequestProto : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Defaults both fields to zero.
        /// </summary>
        public WeaponStrengthenRequestProto() {}
        
        private int _weaponId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"weaponId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int weaponId
        {
            get { return _weaponId; }
            set { _weaponId = value; }
        }
        /// <summary>
        /// levelupTime is sent as set. The type puts no floor or ceiling on it, so zero or a
        /// negative number reaches the wire unchanged, and a negative one takes ten bytes.
        /// </summary>
        private int _levelupTime;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"levelupTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int levelupTime
        {
            get { return _levelupTime; }
            set { _levelupTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
