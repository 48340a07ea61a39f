/*
 * Declares the protobuf-net message that breaks down the score of one raid boss attack into nine
 * required ints at tags 1 to 9. The class only carries these values and computes nothing.
 * totalScore is whatever the sender put in and is not checked against the other fields. Unknown
 * tags are kept in the extension slot.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// How a raid boss attack was scored.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RaidbossScoreStatisticProto")]
    public class RaidbossScoreStatisticProto : global::ProtoBuf.IExtensible
    {
        public RaidbossScoreStatisticProto() {}
        
        /// <summary>
        /// Each of the nine fields is written even at 0, so a full message is at least eighteen
        /// bytes: one key byte and one value byte per field.
        /// </summary>
        private int _damageScore;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"damageScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int damageScore
        {
            get { return _damageScore; }
            set { _damageScore = value; }
        }
        private int _attackScore;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"attackScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int attackScore
        {
            get { return _attackScore; }
            set { _attackScore = value; }
        }
        /// <summary>
        /// friendX, comradeX, comboX and mvpX are plain ints; no scale or formula for them appears
        /// here.
        /// </summary>
        private int _friendX;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"friendX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int friendX
        {
            get { return _friendX; }
            set { _friendX = value; }
        }
        private int _comradeX;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"comradeX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int comradeX
        {
            get { return _comradeX; }
            set { _comradeX = value; }
        }
        /// <summary>
        /// comboNum and mvpNumber pair with comboX and mvpX only by name; no code here links their
        /// values.
        /// </summary>
        private int _comboNum;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"comboNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int comboNum
        {
            get { return _comboNum; }
            set { _comboNum = value; }
        }
        private int _comboX;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"comboX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int comboX
        {
            get { return _comboX; }
            set { _comboX = value; }
        }
        private int _mvpNumber;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"mvpNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mvpNumber
        {
            get { return _mvpNumber; }
            set { _mvpNumber = value; }
        }
        private int _mvpX;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"mvpX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mvpX
        {
            get { return _mvpX; }
            set { _mvpX = value; }
        }
        /// <summary>
        /// Not derived here: the sender must fill it, and a receiver reads the value as sent, even
        /// if it differs from any sum of the fields above.
        /// </summary>
        private int _totalScore;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"totalScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int totalScore
        {
            get { return _totalScore; }
            set { _totalScore = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
