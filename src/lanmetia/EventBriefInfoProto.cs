/*
 * Summarizes one event: its id, type and status, end time, score and ranks, progress toward the
 * next reward, a name and notice id, a scoreX value with its own end time, and a list of
 * EventEliteProto entries. Three different server messages share this shape, so the body alone
 * does not show which one arrived. nextReward is the only optional field. Every other scalar is
 * always written, and elites may be empty.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_LOGIN_EVENT, S2C_EVENT_RANK_BRIEF_INFO, S2C_EVENT_STATUS_CHANGE.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventBriefInfoProto")]
    public class EventBriefInfoProto : global::ProtoBuf.IExtensible
    {
        public EventBriefInfoProto() {}
        
        private int _eventId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"eventId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int eventId
        {
            get { return _eventId; }
            set { _eventId = value; }
        }
        private int _eventType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"eventType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }
        private int _eventStatus;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"eventStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int eventStatus
        {
            get { return _eventStatus; }
            set { _eventStatus = value; }
        }
        /// <summary>
        /// eventEndTime and scoreXEndTime are longs, the same width as the time fields elsewhere in
        /// this package. Their unit is not set here.
        /// </summary>
        private long _eventEndTime;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"eventEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long eventEndTime
        {
            get { return _eventEndTime; }
            set { _eventEndTime = value; }
        }
        /// <summary>
        /// score is a long while nextRewardScoreLeft is an int, so the remaining amount is capped
        /// at int.MaxValue even when score itself is larger.
        /// </summary>
        private long _score;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long score
        {
            get { return _score; }
            set { _score = value; }
        }
        private int _rank;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        /// <summary>
        /// rank and anotherRank are two independent ints, and the class gives no rule linking them.
        /// </summary>
        private int _anotherRank;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"anotherRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int anotherRank
        {
            get { return _anotherRank; }
            set { _anotherRank = value; }
        }
        private int _nextRewardScoreLeft;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"nextRewardScoreLeft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nextRewardScoreLeft
        {
            get { return _nextRewardScoreLeft; }
            set { _nextRewardScoreLeft = value; }
        }
        /// <summary>
        /// The only optional field. It is null when the sender omits tag 9, so check it before
        /// reading any reward details.
        /// </summary>
        private RewardProto _nextReward;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"nextReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RewardProto nextReward
        {
            get { return _nextReward; }
            set { _nextReward = value; }
        }
        /// <summary>
        /// A required string, written as UTF-8 with a length prefix under key (10 &lt;&lt; 3) | 2 =
        /// 82, which is 0x52.
        /// </summary>
        private string _eventName;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"eventName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string eventName
        {
            get { return _eventName; }
            set { _eventName = value; }
        }
        private int _noticeId;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"noticeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int noticeId
        {
            get { return _noticeId; }
            set { _noticeId = value; }
        }
        /// <summary>
        /// scoreX is kept as a plain int alongside scoreXEndTime at tag 13. The class does not
        /// compare that end time with eventEndTime.
        /// </summary>
        private int _scoreX;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"scoreX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int scoreX
        {
            get { return _scoreX; }
            set { _scoreX = value; }
        }
        private long _scoreXEndTime;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"scoreXEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long scoreXEndTime
        {
            get { return _scoreXEndTime; }
            set { _scoreXEndTime = value; }
        }
        /// <summary>
        /// A readonly list that is filled in place. Each EventEliteProto is written as its own
        /// entry under key (14 &lt;&lt; 3) | 2 = 114 (0x72), and an empty list adds no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<EventEliteProto> _elites = new global::System.Collections.Generic.List<EventEliteProto>();
        [global::ProtoBuf.ProtoMember(14, Name = @"elites", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<EventEliteProto> elites
        {
            get { return _elites; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
