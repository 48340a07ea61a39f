/*
 * Carries the full content of the stage block the player steps on. index, type, contentId and
 * emptyBlockExp are required ints and are always present. Tags 4 to 10 and 13 are optional nested
 * messages, each null unless the sender wrote it, so a reader must check a field for null before
 * using it. eliteAPct is a repeated int list that is never null, and seed is an optional 64-bit
 * value.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// The content of the stage block the player steps on.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StageBlockProto")]
    public class StageBlockProto : global::ProtoBuf.IExtensible
    {
        public StageBlockProto() {}
        
        private int _index;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        // EVENT_TYPE
        private int _type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _contentId;
        /// <summary>
        /// Where the brief form has enemyId at tag 3, this message has contentId. The code gives
        /// contentId no fixed link to any of the nested fields below.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"contentId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int contentId
        {
            get { return _contentId; }
            set { _contentId = value; }
        }
        private RewardProto _reward;
        /// <summary>
        /// protobuf-net writes no null message field, so the output holds only the optional blocks
        /// the sender assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RewardProto reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        private StageBattleBlockEnemyProto _enemy;
        /// <summary>
        /// Uses the same enemy group wrapper as StageReviveResultProto.enemy, so enemy data from a
        /// block and from a revive reply has the same shape.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"enemy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public StageBattleBlockEnemyProto enemy
        {
            get { return _enemy; }
            set { _enemy = value; }
        }
        private HeroLevelUpProto _levelupHero;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"levelupHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public HeroLevelUpProto levelupHero
        {
            get { return _levelupHero; }
            set { _levelupHero = value; }
        }
        private PvPBriefProto _pvpInfo;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"pvpInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PvPBriefProto pvpInfo
        {
            get { return _pvpInfo; }
            set { _pvpInfo = value; }
        }
        private BossProto _bossInfo;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"bossInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BossProto bossInfo
        {
            get { return _bossInfo; }
            set { _bossInfo = value; }
        }
        private StageBlockPlayerProto _playerInfo;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"playerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public StageBlockPlayerProto playerInfo
        {
            get { return _playerInfo; }
            set { _playerInfo = value; }
        }
        private StoryProto _story;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"story", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public StoryProto story
        {
            get { return _story; }
            set { _story = value; }
        }
        private readonly List<int> _eliteAPct = new List<int>();
        /// <summary>
        /// Repeated int list, not packed: each element is written with its own one-byte tag, so
        /// three small values cost three tag bytes plus their varints. The list is filled in place
        /// when read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, Name = @"eliteAPct", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> eliteAPct
        {
            get { return _eliteAPct; }
        }
        private int _emptyBlockExp;
        /// <summary>
        /// Required, so it is always written, including the value 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"emptyBlockExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int emptyBlockExp
        {
            get { return _emptyBlockExp; }
            set { _emptyBlockExp = value; }
        }
        private StaminaChangeProto _staminaInfo;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"staminaInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public StaminaChangeProto staminaInfo
        {
            get { return _staminaInfo; }
            set { _staminaInfo = value; }
        }
        // The battle's random seed (C_StageBlock.Seed).
        private long _seed;
        /// <summary>
        /// Optional scalar with an implicit zero default: protobuf-net does not write it when it
        /// holds 0, so a reader sees 0 both for an unset seed and for a real seed of 0.
        /// StageReviveResultProto.seed, by contrast, is required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"seed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long seed
        {
            get { return _seed; }
            set { _seed = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
