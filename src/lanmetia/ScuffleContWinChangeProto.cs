/*
 * Reports a changed scuffle win streak as a protobuf-net message with two required ints: the
 * current streak under tag 1 and the best streak under tag 2.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// New scuffle win streak.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ScuffleContWinChangeProto")]
    public class ScuffleContWinChangeProto : global::ProtoBuf.IExtensible
    {
        public ScuffleContWinChangeProto() {}
        
        private int _contWinNum;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"contWinNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int contWinNum
        {
            get { return _contWinNum; }
            set { _contWinNum = value; }
        }
        /// <summary>
        /// This is written independently of contWinNum. The class stores whatever pair it is given,
        /// for example a current streak of 5 with a best of 3, and writes both as set.
        /// </summary>
        private int _maxContWinNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"maxContWinNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int maxContWinNum
        {
            get { return _maxContWinNum; }
            set { _maxContWinNum = value; }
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
