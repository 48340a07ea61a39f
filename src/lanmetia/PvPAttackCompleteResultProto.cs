/*
 * Returns the outcome of a battle as required ints: battleType, a result code, the winner, the
 * opponent's id, level and icon, and two counters. It also carries the opponent's name and a
 * repeated int list, expGain. Four optional nested messages, levelupCards, levelupHero, reward and
 * nextPvP, are each null when the message leaves them out. Field numbers run from 1 to 14, so
 * every tag fits in one byte.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// Server reply to a finished PvP battle.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PvPAttackCompleteResultProto")]
    public class PvPAttackCompleteResultProto : global::ProtoBuf.IExtensible
    {
        public PvPAttackCompleteResultProto() {}
        
        private int _battleType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"battleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int battleType
        {
            get { return _battleType; }
            set { _battleType = value; }
        }
        private int _result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// winner is a plain int written even at 0, so 0 is a real value on the wire, not a missing
        /// field.
        /// </summary>
        private int _winner;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"winner", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int winner
        {
            get { return _winner; }
            set { _winner = value; }
        }
        private readonly List<int> _expGain = new List<int>();
        /// <summary>
        /// expGain is not marked packed, so protobuf-net writes each element as its own tag and
        /// varint pair: the list [120, 5] encodes as 0x20 0x78 0x20 0x05. With no setter, decoding
        /// adds to the existing list, and an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"expGain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> expGain
        {
            get { return _expGain; }
        }
        private CardsLevelUpProto _levelupCards;
        /// <summary>
        /// levelupCards, levelupHero and reward are optional, so each is null after decoding unless
        /// the message carries it, and readers must test each one before use.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"levelupCards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CardsLevelUpProto levelupCards
        {
            get { return _levelupCards; }
            set { _levelupCards = value; }
        }
        private HeroLevelUpProto _levelupHero;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"levelupHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public HeroLevelUpProto levelupHero
        {
            get { return _levelupHero; }
            set { _levelupHero = value; }
        }
        private PvPRewardProto _reward;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PvPRewardProto reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        private int _opponentPlayerId;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"opponentPlayerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int opponentPlayerId
        {
            get { return _opponentPlayerId; }
            set { _opponentPlayerId = value; }
        }
        private string _opponentPlayerName;
        /// <summary>
        /// A length-prefixed UTF-8 string under the tag 0x4A.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"opponentPlayerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string opponentPlayerName
        {
            get { return _opponentPlayerName; }
            set { _opponentPlayerName = value; }
        }
        private int _opponentPlayerLevel;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"opponentPlayerLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int opponentPlayerLevel
        {
            get { return _opponentPlayerLevel; }
            set { _opponentPlayerLevel = value; }
        }
        private int _opponentPlayerIcon;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"opponentPlayerIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int opponentPlayerIcon
        {
            get { return _opponentPlayerIcon; }
            set { _opponentPlayerIcon = value; }
        }
        private int _contNum;
        /// <summary>
        /// contNum and dailyContNum are separate required counters. Nothing here relates them, so
        /// code that reads both cannot assume that one bounds the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"contNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int contNum
        {
            get { return _contNum; }
            set { _contNum = value; }
        }
        private int _dailyContNum;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"dailyContNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int dailyContNum
        {
            get { return _dailyContNum; }
            set { _dailyContNum = value; }
        }
        private PvPBriefProto _nextPvP;
        /// <summary>
        /// Optional at field 14, the highest number here. Its tag 0x72 still fits one byte, while
        /// adding a field numbered 16 or above would need a two-byte tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"nextPvP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PvPBriefProto nextPvP
        {
            get { return _nextPvP; }
            set { _nextPvP = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
