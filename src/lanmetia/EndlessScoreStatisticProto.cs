/*
 * Carries a score breakdown as five required varint ints: baseScore, three fields whose names end
 * in X, and totalScore. The class only stores these values and computes nothing from them, so any
 * relation between totalScore and the other four is set by whoever fills the message.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_EVENT_ENDLESS_ADD_SCORE_STATISTIC.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EndlessScoreStatisticProto")]
    public class EndlessScoreStatisticProto : global::ProtoBuf.IExtensible
    {
        public EndlessScoreStatisticProto() {}
        
        private int _baseScore;
        /// <summary>
        /// Because IsRequired = true, a value of 0 is still written, so every message holds all
        /// five fields, each costing at least two bytes (key plus value).
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"baseScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int baseScore
        {
            get { return _baseScore; }
            set { _baseScore = value; }
        }
        private int _difficultyX;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"difficultyX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int difficultyX
        {
            get { return _difficultyX; }
            set { _difficultyX = value; }
        }
        private int _eventX;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"eventX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int eventX
        {
            get { return _eventX; }
            set { _eventX = value; }
        }
        private int _firstCompleteX;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"firstCompleteX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int firstCompleteX
        {
            get { return _firstCompleteX; }
            set { _firstCompleteX = value; }
        }
        /// <summary>
        /// With TwosComplement, a negative total is sign-extended to 64 bits and takes ten bytes as
        /// a varint.
        /// </summary>
        private int _totalScore;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"totalScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int totalScore
        {
            get { return _totalScore; }
            set { _totalScore = value; }
        }
        /// <summary>
        /// Holds any fields with tags other than 1 to 5 that appear in the stream.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
