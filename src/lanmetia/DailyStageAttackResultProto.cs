#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_STAGE_DAILY_ATTACK.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DailyStageAttackResultProto")]
    public class DailyStageAttackResultProto : global::ProtoBuf.IExtensible
    {
        public DailyStageAttackResultProto() {}
        
        private int _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private StageBattleBlockEnemyProto _enemy;
        /// <summary>
        /// This is an optional message at field 2, under key 12. Callers must handle null, which is
        /// both the default after construction and the value when the field is missing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"enemy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public StageBattleBlockEnemyProto enemy
        {
            get { return _enemy; }
            set { _enemy = value; }
        }
        private int _formationId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"formationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int formationId
        {
            get { return _formationId; }
            set { _formationId = value; }
        }
        private long _seed;
        /// <summary>
        /// The seed is a 64-bit varint under key 20. Non-negative values take 1 to 9 bytes, and
        /// negative values always take 10: for example, -1 is FF FF FF FF FF FF FF FF FF 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"seed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long seed
        {
            get { return _seed; }
            set { _seed = value; }
        }
        private LevelStatusProto _levelStatus;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"levelStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public LevelStatusProto levelStatus
        {
            get { return _levelStatus; }
            set { _levelStatus = value; }
        }
        private int _activityId;
        /// <summary>
        /// activityId is field 6 here but field 1 in both request messages.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"activityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activityId
        {
            get { return _activityId; }
            set { _activityId = value; }
        }
        private int _difficulty;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
