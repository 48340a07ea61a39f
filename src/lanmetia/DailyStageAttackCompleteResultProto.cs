#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_STAGE_DAILY_ATTACK_COMPLETE.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DailyStageAttackCompleteResultProto")]
    public class DailyStageAttackCompleteResultProto : global::ProtoBuf.IExtensible
    {
        public DailyStageAttackCompleteResultProto() {}
        
        private int _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _winner;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"winner", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int winner
        {
            get { return _winner; }
            set { _winner = value; }
        }
        private readonly global::System.Collections.Generic.List<int> _expGain = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Repeated ints without IsPacked are written with one tag per element: the list [10, 20]
        /// becomes 18 0A 18 14. A reader appends each value to this list in order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"expGain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> expGain
        {
            get { return _expGain; }
        }
        private CardsLevelUpProto _levelupCards;
        /// <summary>
        /// This is null when the message carries no field 4. The list inside CardsLevelUpProto may
        /// also be empty, so both levels need a check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"levelupCards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CardsLevelUpProto levelupCards
        {
            get { return _levelupCards; }
            set { _levelupCards = value; }
        }
        private RewardProto _reward;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RewardProto reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        private int _dropCardId;
        /// <summary>
        /// Being required, a value of 0 is sent as 30 00 rather than omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"dropCardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int dropCardId
        {
            get { return _dropCardId; }
            set { _dropCardId = value; }
        }
        private int _catchRate;
        /// <summary>
        /// This is stored as a plain int, and the code defines no scale or bounds for it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"catchRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int catchRate
        {
            get { return _catchRate; }
            set { _catchRate = value; }
        }
        private int _activityId;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"activityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activityId
        {
            get { return _activityId; }
            set { _activityId = value; }
        }
        private int _difficulty;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int difficulty
        {
            get { return _difficulty; }
            set { _difficulty = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
