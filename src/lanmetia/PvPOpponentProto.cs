/*
 * Declares the protobuf-net message for an opponent in full: four required scalars at tags 1 to 4,
 * repeated defence cards and equipped weapons as nested messages at tags 5 and 6, and a repeated
 * list of property values at tag 7. The three lists are created with the object and exposed
 * without setters, so they are never null and reading fills them in place. Unknown tags are kept
 * in the extension slot.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// A PvP opponent in full.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PvPOpponentProto")]
    public class PvPOpponentProto : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Parameterless constructor for protobuf-net; all three lists start empty.
        /// </summary>
        public PvPOpponentProto() {}
        
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private bool _isMale;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"isMale", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isMale
        {
            get { return _isMale; }
            set { _isMale = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// The list keeps wire order; each card is one length-delimited entry under key 0x2A.
        /// </summary>
        private readonly List<PvPCardInfoProto> _defenceCards = new List<PvPCardInfoProto>();
        [global::ProtoBuf.ProtoMember(5, Name = @"defenceCards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PvPCardInfoProto> defenceCards
        {
            get { return _defenceCards; }
        }
        private readonly List<PvPWeaponInfoProto> _equippedWeapons = new List<PvPWeaponInfoProto>();
        [global::ProtoBuf.ProtoMember(6, Name = @"equippedWeapons", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PvPWeaponInfoProto> equippedWeapons
        {
            get { return _equippedWeapons; }
        }
        // Read by position: ATK, MIG, AGI, DEF, HPCOM, LUCK.
        private readonly List<int> _propertyValues = new List<int>();
        /// <summary>
        /// Nothing here checks the count, so a list shorter than six leaves later positions absent;
        /// each value is written unpacked under its own key 0x38.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name = @"propertyValues", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> propertyValues
        {
            get { return _propertyValues; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
