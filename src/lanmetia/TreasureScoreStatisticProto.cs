/*
 * Splits a treasure stage score into five required ints tagged 1 to 5: baseScore, eventX,
 * raceLevel, totalScore and type. No arithmetic happens in the class, so the values arrive exactly
 * as the sender set them.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// How a treasure stage was scored.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TreasureScoreStatisticProto")]
    public class TreasureScoreStatisticProto : global::ProtoBuf.IExtensible
    {
        public TreasureScoreStatisticProto() {}
        
        private int _baseScore;
        /// <summary>
        /// Each part is stored on its own. totalScore is not computed from the other fields here,
        /// so keeping them consistent is the sender's job.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"baseScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int baseScore
        {
            get { return _baseScore; }
            set { _baseScore = value; }
        }
        private int _eventX;
        /// <summary>
        /// eventX is used under this name. The message fixes only that it is a signed 32-bit varint
        /// under tag 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"eventX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int eventX
        {
            get { return _eventX; }
            set { _eventX = value; }
        }
        private int _raceLevel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"raceLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int raceLevel
        {
            get { return _raceLevel; }
            set { _raceLevel = value; }
        }
        private int _totalScore;
        /// <summary>
        /// Required members are written even at 0, so a total of 0 appears on the wire as tag byte
        /// 0x20 followed by 0x00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"totalScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int totalScore
        {
            get { return _totalScore; }
            set { _totalScore = value; }
        }
        private int _type;
        /// <summary>
        /// type uses tag byte 0x28, and its values are not defined in this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unknown tags from a sender with a wider schema are kept here and written back out, so
        /// round-tripping does not drop them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
