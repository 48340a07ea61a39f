/*
 * Declares the protobuf-net message for the server reply to a stage battle: five required ints,
 * one repeated int list and three optional nested messages for card level ups, hero level up and
 * current card HP. Required ints are always written and optional messages only when set. expGain
 * is a list with no setter that reading fills in place. Unknown tags are kept in the extension
 * slot.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// Server reply to a stage battle.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PveBattleResultProto")]
    public class PveBattleResultProto : global::ProtoBuf.IExtensible
    {
        public PveBattleResultProto() {}
        
        /// <summary>
        /// Stored as a plain int; this class maps it to no named outcomes.
        /// </summary>
        private int _winner;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"winner", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int winner
        {
            get { return _winner; }
            set { _winner = value; }
        }
        /// <summary>
        /// Written unpacked, one key 0x10 per entry; gains of 120 and 80 encode as 0x10 0x78 0x10
        /// 0x50.
        /// </summary>
        private readonly List<int> _expGain = new List<int>();
        [global::ProtoBuf.ProtoMember(2, Name = @"expGain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> expGain
        {
            get { return _expGain; }
        }
        /// <summary>
        /// dropCardId, catchRate and surpriseBossId are written even when 0, since IsRequired is
        /// set; any meaning of 0 for them is decided outside this class.
        /// </summary>
        private int _dropCardId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"dropCardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int dropCardId
        {
            get { return _dropCardId; }
            set { _dropCardId = value; }
        }
        private int _catchRate;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"catchRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int catchRate
        {
            get { return _catchRate; }
            set { _catchRate = value; }
        }
        /// <summary>
        /// Optional nested message, null unless the reply carried tag 5; reading code must check
        /// for null.
        /// </summary>
        private CardsLevelUpProto _levelupCards;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"levelupCards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CardsLevelUpProto levelupCards
        {
            get { return _levelupCards; }
            set { _levelupCards = value; }
        }
        private int _surpriseBossId;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"surpriseBossId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int surpriseBossId
        {
            get { return _surpriseBossId; }
            set { _surpriseBossId = value; }
        }
        private int _energy;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int energy
        {
            get { return _energy; }
            set { _energy = value; }
        }
        private HeroLevelUpProto _levelupHero;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"levelupHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public HeroLevelUpProto levelupHero
        {
            get { return _levelupHero; }
            set { _levelupHero = value; }
        }
        /// <summary>
        /// Same type and name as cardCurHps in PveBattleRequestProto but at tag 9 here, so a reader
        /// must decode with this class's layout and not the request's.
        /// </summary>
        private VariableValuesProto _cardCurHps;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"cardCurHps", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public VariableValuesProto cardCurHps
        {
            get { return _cardCurHps; }
            set { _cardCurHps = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
