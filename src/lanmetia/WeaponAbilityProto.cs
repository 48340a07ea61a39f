/*
 * Bundles thirteen integer values as a flat protobuf-net message, at tags 1 to 13 in declaration
 * order: six short-named stats, four limit fields, card_exp and two box amounts. Every field is
 * required and uses plain varint encoding, so each one is written even when it is zero. Nothing in
 * the type combines or checks the numbers. WeaponsProto holds one instance as its
 * attributeAbility.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Abilities the weapons give.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"WeaponAbilityProto")]
    public class WeaponAbilityProto : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net needs this to build an instance before it sets each field from the stream;
        /// all fields start at zero.
        /// </summary>
        public WeaponAbilityProto() {}
        
        private int _atk;
        /// <summary>
        /// Tags 1 to 6 keep the short stat names as they stand; renumbering any tag would make
        /// stored data land in the wrong property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"atk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int atk
        {
            get { return _atk; }
            set { _atk = value; }
        }
        private int _def;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"def", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int def
        {
            get { return _def; }
            set { _def = value; }
        }
        private int _mig;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"mig", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mig
        {
            get { return _mig; }
            set { _mig = value; }
        }
        private int _agi;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"agi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int agi
        {
            get { return _agi; }
            set { _agi = value; }
        }
        private int _com;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"com", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int com
        {
            get { return _com; }
            set { _com = value; }
        }
        private int _luk;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"luk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int luk
        {
            get { return _luk; }
            set { _luk = value; }
        }
        private int _friend_limit;
        /// <summary>
        /// The limit fields at tags 7 to 10 are ordinary signed ints; a negative value would still
        /// round-trip, but costs ten bytes under this encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"friend_limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int friend_limit
        {
            get { return _friend_limit; }
            set { _friend_limit = value; }
        }
        private int _bag_limit;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"bag_limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bag_limit
        {
            get { return _bag_limit; }
            set { _bag_limit = value; }
        }
        private int _stamina_limit;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"stamina_limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stamina_limit
        {
            get { return _stamina_limit; }
            set { _stamina_limit = value; }
        }
        private int _remove_comrade_limit;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"remove_comrade_limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int remove_comrade_limit
        {
            get { return _remove_comrade_limit; }
            set { _remove_comrade_limit = value; }
        }
        private int _card_exp;
        /// <summary>
        /// Tags 11 to 13 end the sequence, so a new field needs a fresh tag above 13. A stream
        /// carrying a tag this type lacks keeps that field in the extension object instead of
        /// losing it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"card_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int card_exp
        {
            get { return _card_exp; }
            set { _card_exp = value; }
        }
        private int _box_gold;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"box_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int box_gold
        {
            get { return _box_gold; }
            set { _box_gold = value; }
        }
        private int _box_crystal;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"box_crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int box_crystal
        {
            get { return _box_crystal; }
            set { _box_crystal = value; }
        }
        /// <summary>
        /// Holds fields from the stream that match no tag here, so they survive a read and write
        /// cycle; it stays null until such a field appears or createIfMissing asks for one.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
