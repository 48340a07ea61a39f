#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Sent as C2S_STAGE_DAILY_ATTACK_COMPLETE_REQUEST.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DailyStageAttackCompleteRequestProto")]
    public class DailyStageAttackCompleteRequestProto : global::ProtoBuf.IExtensible
    {
        public DailyStageAttackCompleteRequestProto() {}
        
        private int _activityId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"activityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activityId
        {
            get { return _activityId; }
            set { _activityId = value; }
        }
        private int _difficulty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int difficulty
        {
            get { return _difficulty; }
            set { _difficulty = value; }
        }
        private int _energy;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int energy
        {
            get { return _energy; }
            set { _energy = value; }
        }
        private int _formationId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"formationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int formationId
        {
            get { return _formationId; }
            set { _formationId = value; }
        }
        private BattleRequestProto _battleRequest;
        /// <summary>
        /// If this is left null, field 5 is omitted entirely. If it is set, it is written as a
        /// nested length-delimited block under key 2A.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"battleRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BattleRequestProto battleRequest
        {
            get { return _battleRequest; }
            set { _battleRequest = value; }
        }
        private VariableValuesProto _cardCurHps;
        /// <summary>
        /// cardCurHps and enemyCurHps share the type VariableValuesProto and are told apart only by
        /// field numbers 6 and 7 (keys 32 and 3A). Swapping the numbers would swap the two sides
        /// when read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"cardCurHps", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public VariableValuesProto cardCurHps
        {
            get { return _cardCurHps; }
            set { _cardCurHps = value; }
        }
        private VariableValuesProto _enemyCurHps;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"enemyCurHps", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public VariableValuesProto enemyCurHps
        {
            get { return _enemyCurHps; }
            set { _enemyCurHps = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
