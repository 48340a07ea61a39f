/*
 * Reports the outcome of a boss attack in 22 tagged members: fourteen required scalars for the
 * boss, the attack and its results, five optional nested messages for level-ups, rewards, a
 * surprise BossProto and level status, and three repeated lists. Required members always appear on
 * the wire, even at zero. The optional nested members are null whenever the sender left them out,
 * so consumers must null-check them. The lists start empty and are filled by appending during
 * decoding.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_BOSS_ATTACK.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BossAttackResultProto")]
    public class BossAttackResultProto : global::ProtoBuf.IExtensible
    {
        public BossAttackResultProto() {}
        
        /// <summary>
        /// This member shares its name with one in BossAttackRequestProto, but attackType sits
        /// under tag 7 here instead of tag 2, so the two messages cannot be decoded as one another.
        /// </summary>
        private int _battleType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"battleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int battleType
        {
            get { return _battleType; }
            set { _battleType = value; }
        }
        private int _bossType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"bossType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bossType
        {
            get { return _bossType; }
            set { _bossType = value; }
        }
        private int _bossInstId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"bossInstId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bossInstId
        {
            get { return _bossInstId; }
            set { _bossInstId = value; }
        }
        private int _bossId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"bossId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bossId
        {
            get { return _bossId; }
            set { _bossId = value; }
        }
        private int _bossLevel;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"bossLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bossLevel
        {
            get { return _bossLevel; }
            set { _bossLevel = value; }
        }
        /// <summary>
        /// Boss hit points and damage are 64-bit, so values beyond int.MaxValue (2147483647) fit; a
        /// positive long up to 2^63-1 takes at most nine varint bytes.
        /// </summary>
        private long _bossCurHp;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"bossCurHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long bossCurHp
        {
            get { return _bossCurHp; }
            set { _bossCurHp = value; }
        }
        private int _attackType;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"attackType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int attackType
        {
            get { return _attackType; }
            set { _attackType = value; }
        }
        private int _formationId;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"formationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int formationId
        {
            get { return _formationId; }
            set { _formationId = value; }
        }
        private int _requestResult;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"requestResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int requestResult
        {
            get { return _requestResult; }
            set { _requestResult = value; }
        }
        private int _battleResult;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"battleResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int battleResult
        {
            get { return _battleResult; }
            set { _battleResult = value; }
        }
        /// <summary>
        /// The seed is sent as a 64-bit varint, and a negative seed always costs ten bytes because
        /// two's-complement encoding sign-extends it.
        /// </summary>
        private long _seed;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"seed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long seed
        {
            get { return _seed; }
            set { _seed = value; }
        }
        private long _damage;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long damage
        {
            get { return _damage; }
            set { _damage = value; }
        }
        private int _gold;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        /// <summary>
        /// This sub-message is optional under tag 14: when present, it is written as key 0x72
        /// followed by a length and the encoded HeroLevelUpProto, and when null, nothing is
        /// written.
        /// </summary>
        private HeroLevelUpProto _levelupHero;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"levelupHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public HeroLevelUpProto levelupHero
        {
            get { return _levelupHero; }
            set { _levelupHero = value; }
        }
        private BossRewardProto _reward;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BossRewardProto reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        /// <summary>
        /// From tag 16 on, field keys need two bytes: tag 16 with wire type 2 gives key 130, which
        /// is encoded as 82 01.
        /// </summary>
        private CardsLevelUpProto _levelupCards;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"levelupCards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CardsLevelUpProto levelupCards
        {
            get { return _levelupCards; }
            set { _levelupCards = value; }
        }
        /// <summary>
        /// This member is typed as BossProto, the same message that BossListDetailProto and
        /// BossNoteProto use, so code that reads boss entries from those can read this one too;
        /// null means tag 17 was absent.
        /// </summary>
        private BossProto _surpriseBoss;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"surpriseBoss", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BossProto surpriseBoss
        {
            get { return _surpriseBoss; }
            set { _surpriseBoss = value; }
        }
        /// <summary>
        /// Unlike the optional members around it, this member is required and is written even when
        /// it is zero.
        /// </summary>
        private int _campAPct;
        [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name = @"campAPct", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int campAPct
        {
            get { return _campAPct; }
            set { _campAPct = value; }
        }
        /// <summary>
        /// Each element is written as its own tag-19 key followed by a varint, which is two key
        /// bytes per element, so three values cost at least nine bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _eliteAPct = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(19, Name = @"eliteAPct", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> eliteAPct
        {
            get { return _eliteAPct; }
        }
        /// <summary>
        /// Decoding appends to this list rather than replacing it, so merging a second message into
        /// the same instance adds to the values it already holds.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _expGain = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(20, Name = @"expGain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> expGain
        {
            get { return _expGain; }
        }
        /// <summary>
        /// Like tags 14 to 17, this member is optional and stays null when it is absent.
        /// </summary>
        private LevelStatusProto _levelStatus;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"levelStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public LevelStatusProto levelStatus
        {
            get { return _levelStatus; }
            set { _levelStatus = value; }
        }
        /// <summary>
        /// These repeated 64-bit values are written with one key per element, like the int lists,
        /// and an empty list adds nothing to the output.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _testHps = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(22, Name = @"testHps", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> testHps
        {
            get { return _testHps; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
