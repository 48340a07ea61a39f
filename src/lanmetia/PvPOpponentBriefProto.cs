/*
 * Declares the protobuf-net message that summarises one opponent before an attack: seven required
 * scalar fields at tags 1 to 7 and two repeated fields, defence card entries at tag 8 and weapon
 * ids at tag 9. The summary holds only card entries with a flag and bare weapon ids, while
 * PvPOpponentProto carries full card and weapon records. Tag numbers, not property names, identify
 * fields on the wire, so renumbering breaks exchange with the peer.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// A PvP opponent as listed before the attack.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PvPOpponentBriefProto")]
    public class PvPOpponentBriefProto : global::ProtoBuf.IExtensible
    {
        public PvPOpponentBriefProto() {}
        
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Written as a length-prefixed UTF-8 string; stays null until it is set or read.
        /// </summary>
        private string _name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Encoded as a varint 0 or 1 under key 0x18; IsRequired means false is written as well.
        /// </summary>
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
        private int _icon;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        private int _score;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }
        private int _power;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int power
        {
            get { return _power; }
            set { _power = value; }
        }
        // Card ID with its elite flag.
        private readonly List<IntBoolProto> _defenceCardIds = new List<IntBoolProto>();
        /// <summary>
        /// Each entry is a nested message written length-delimited under key 0x42, one per card;
        /// the list is never null and reading appends to it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name = @"defenceCardIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<IntBoolProto> defenceCardIds
        {
            get { return _defenceCardIds; }
        }
        /// <summary>
        /// Not packed: each id gets its own key 0x48, so ids 5, 7 and 9 take six bytes.
        /// </summary>
        private readonly List<int> _equippedWeaponIds = new List<int>();
        [global::ProtoBuf.ProtoMember(9, Name = @"equippedWeaponIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> equippedWeaponIds
        {
            get { return _equippedWeaponIds; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
