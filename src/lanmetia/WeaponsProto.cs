/*
 * Gathers the weapons list with two optional parts: the equipped ids as an IntValuesProto and the
 * combined WeaponAbilityProto values. The list is repeated field 1. Fields 2 and 3 are left out of
 * the message when null, so a reader may find either one missing.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// All weapons of the player.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"WeaponsProto")]
    public class WeaponsProto : global::ProtoBuf.IExtensible
    {
        public WeaponsProto() {}
        
        /// <summary>
        /// Never null; protobuf-net appends decoded weapons here, and each one carries its own
        /// equipped flag alongside the separate id set at tag 2.
        /// </summary>
        private readonly List<WeaponProto> _weapons = new List<WeaponProto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"weapons", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<WeaponProto> weapons
        {
            get { return _weapons; }
        }
        private IntValuesProto _equippedIds;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"equippedIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public IntValuesProto equippedIds
        {
            get { return _equippedIds; }
            set { _equippedIds = value; }
        }
        /// <summary>
        /// Null unless it is set or present in the stream.
        /// </summary>
        private WeaponAbilityProto _attributeAbility;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"attributeAbility", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public WeaponAbilityProto attributeAbility
        {
            get { return _attributeAbility; }
            set { _attributeAbility = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
