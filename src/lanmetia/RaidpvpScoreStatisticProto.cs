/*
 * Holds the scoring breakdown of one raid PvP battle as a protobuf-net message: three ints and two
 * floats. Every field is marked required, so protobuf-net writes each one even when it holds its
 * default of zero.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// How a raid PvP battle was scored.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RaidpvpScoreStatisticProto")]
    public class RaidpvpScoreStatisticProto : global::ProtoBuf.IExtensible
    {
        public RaidpvpScoreStatisticProto() {}
        
        private int _score;
        /// <summary>
        /// TwosComplement writes a plain varint: 300 takes two bytes (0xAC 0x02), while any
        /// negative value such as -1 is sign-extended to 64 bits and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }
        private int _comboNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"comboNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int comboNum
        {
            get { return _comboNum; }
            set { _comboNum = value; }
        }
        /// <summary>
        /// FixedSize makes this float a 4-byte little-endian IEEE value under key byte 0x1D (tag 3,
        /// wire type 5), so every value costs the same space whatever its size.
        /// </summary>
        private float _comboX;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"comboX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float comboX
        {
            get { return _comboX; }
            set { _comboX = value; }
        }
        private int _totalScore;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"totalScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int totalScore
        {
            get { return _totalScore; }
            set { _totalScore = value; }
        }
        /// <summary>
        /// This uses the same 4-byte fixed encoding as comboX, here under tag 5 with key byte 0x2D.
        /// </summary>
        private float _groupX;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"groupX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float groupX
        {
            get { return _groupX; }
            set { _groupX = value; }
        }
        /// <summary>
        /// Unknown fields read from the wire are kept here and written back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
