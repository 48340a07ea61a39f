/*
 * Reports a hegemony score breakdown as four required varint integers: a base score, a beat score
 * with its beat level, and a total. The class only carries these values. It does not compute
 * totalScore from the parts, so any check of the sum is up to the caller.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_EVENT_HEGEMONY_ADD_SCORE_STATISTIC.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HegemonyScoreStatisticProto")]
    public class HegemonyScoreStatisticProto : global::ProtoBuf.IExtensible
    {
        public HegemonyScoreStatisticProto() {}
        
        private int _baseScore;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"baseScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int baseScore
        {
            get { return _baseScore; }
            set { _baseScore = value; }
        }
        private int _beatScore;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"beatScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int beatScore
        {
            get { return _beatScore; }
            set { _beatScore = value; }
        }
        private int _beatLevel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"beatLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int beatLevel
        {
            get { return _beatLevel; }
            set { _beatLevel = value; }
        }
        private int _totalScore;
        /// <summary>
        /// The total is sent as its own value rather than derived. With baseScore 100 and beatScore
        /// 40, totalScore holds whatever the sender wrote, not necessarily 140.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"totalScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int totalScore
        {
            get { return _totalScore; }
            set { _totalScore = value; }
        }
        /// <summary>
        /// This slot holds fields that this class does not declare, so unknown data survives a
        /// decode and re-encode. With createIfMissing false, the getter returns null when no such
        /// fields were read.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
