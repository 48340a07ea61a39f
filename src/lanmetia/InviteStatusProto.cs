/*
 * Describes one invitation reward series: its id, its current level and claim status, the
 * thresholds of player level, recharge and count needed to reach it, the reward, and the progress
 * so far in meetNum. All fields except reward are required ints. Reward is an optional submessage
 * and is null when tag 7 is absent.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// One invitation reward series and how far it has got.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"InviteStatusProto")]
    public class InviteStatusProto : global::ProtoBuf.IExtensible
    {
        public InviteStatusProto() {}
        
        /// <summary>
        /// Tag 1; identifies which series this entry describes within InvitationProto.status.
        /// </summary>
        private int _seriesId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"seriesId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int seriesId
        {
            get { return _seriesId; }
            set { _seriesId = value; }
        }
        /// <summary>
        /// The level reached inside the series, sent as its own int apart from status.
        /// </summary>
        private int _currentLevel;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"currentLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int currentLevel
        {
            get { return _currentLevel; }
            set { _currentLevel = value; }
        }
        // Not met 0, ready 1, taken 2.
        private int _status;
        /// <summary>
        /// Stored as a raw int, not an enum, so a value outside 0 to 2 still deserializes without
        /// error.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// The three require fields are independent thresholds; this class does not combine them or
        /// compare them with meetNum.
        /// </summary>
        private int _requireLv;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"requireLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int requireLv
        {
            get { return _requireLv; }
            set { _requireLv = value; }
        }
        /// <summary>
        /// Like the other ints here it is a plain varint, so 0 means a recharge amount of zero and
        /// is still written.
        /// </summary>
        private int _requireRecharge;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"requireRecharge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int requireRecharge
        {
            get { return _requireRecharge; }
            set { _requireRecharge = value; }
        }
        /// <summary>
        /// Paired in meaning with meetNum at tag 8, but the two are separate fields with no check
        /// between them.
        /// </summary>
        private int _requireNum;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"requireNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int requireNum
        {
            get { return _requireNum; }
            set { _requireNum = value; }
        }
        /// <summary>
        /// Optional: null when tag 7 is absent, and nothing is written for a null reward.
        /// </summary>
        private RewardItemProto _reward;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RewardItemProto reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        /// <summary>
        /// The progress count, sent even when 0. Whether it has reached requireNum is not checked
        /// here, so status must be read on its own.
        /// </summary>
        private int _meetNum;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"meetNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int meetNum
        {
            get { return _meetNum; }
            set { _meetNum = value; }
        }
        /// <summary>
        /// Keeps unknown fields so they survive a read-then-write round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
