/*
 * Wraps a repeated list of IntIntProto pairs as the only field, tag 1, of a protobuf-net message;
 * each pair is written as its own entry in list order.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// Ability changes after a weapon upgrade.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"WeaponAbilityChangeProto")]
    public class WeaponAbilityChangeProto : global::ProtoBuf.IExtensible
    {
        public WeaponAbilityChangeProto() {}
        
        // Pairs of W_ABILITY_TYPE and change.
        private readonly List<IntIntProto> _changes = new List<IntIntProto>();
        /// <summary>
        /// With no setter, protobuf-net appends decoded pairs to the list created here; an empty
        /// list writes no bytes, so the whole message can be empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"changes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<IntIntProto> changes
        {
            get { return _changes; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
