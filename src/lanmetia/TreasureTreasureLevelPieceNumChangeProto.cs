/*
 * Reports the new state of one treasure as four required ints: raceId, level, current piece count
 * and piece cap.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// New level and piece count of one treasure.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TreasureTreasureLevelPieceNumChangeProto")]
    public class TreasureTreasureLevelPieceNumChangeProto : global::ProtoBuf.IExtensible
    {
        public TreasureTreasureLevelPieceNumChangeProto() {}
        
        private int _raceId;
        /// <summary>
        /// No other field says which treasure changed, so raceId is the only key in the message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"raceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int raceId
        {
            get { return _raceId; }
            set { _raceId = value; }
        }
        private int _level;
        /// <summary>
        /// level is the new value, not a delta. A receiver holding 2 that gets 3 replaces 2 with 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _pieceNum;
        /// <summary>
        /// pieceNum and maxPieceNum are separate values, and nothing checks that the first stays
        /// within the second. 12 of 10 serializes just as 7 of 10 does.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"pieceNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pieceNum
        {
            get { return _pieceNum; }
            set { _pieceNum = value; }
        }
        private int _maxPieceNum;
        /// <summary>
        /// maxPieceNum is tag 4 with tag byte 0x20, and it is written even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"maxPieceNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int maxPieceNum
        {
            get { return _maxPieceNum; }
            set { _maxPieceNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
