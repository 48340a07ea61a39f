/*
 * Describes one broadcast entry: an int id, a start time and an end time as longs, two int play
 * settings and a text body. All six fields are required, so protobuf-net writes each one on every
 * serialization. The same contract appears inside WorldBroadcastProto.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_BROADCAST_ADD. Part of WorldBroadcastProto.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BroadcastProto")]
    public class BroadcastProto : global::ProtoBuf.IExtensible
    {
        public BroadcastProto() {}
        
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private long _startTime;
        /// <summary>
        /// startTime and endTime are independent signed 64-bit varints. Nothing here checks that
        /// the end comes after the start, so readers must cope with an inverted or zero range.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long startTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }
        private long _endTime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long endTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }
        private int _playFrequent;
        /// <summary>
        /// playFrequent and playNum are stored as received, with no range check, so zero or
        /// negative values pass through unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"playFrequent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int playFrequent
        {
            get { return _playFrequent; }
            set { _playFrequent = value; }
        }
        private int _playNum;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"playNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int playNum
        {
            get { return _playNum; }
            set { _playNum = value; }
        }
        private string _content;
        /// <summary>
        /// Length-prefixed UTF-8 text. The field is null on a fresh instance until it is assigned
        /// or decoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
