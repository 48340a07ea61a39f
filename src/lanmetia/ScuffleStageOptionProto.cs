/*
 * Offers a set of scuffle stages as a protobuf-net message. A group id and the current and best
 * win streaks are required ints under tags 1 to 3. The stage choices follow as repeated
 * ScuffleStageBriefInfoProto records under tag 4.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// The scuffle stages to choose from.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ScuffleStageOptionProto")]
    public class ScuffleStageOptionProto : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net uses this parameterless constructor to create instances when reading.
        /// </summary>
        public ScuffleStageOptionProto() {}
        
        private int _groupId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int groupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }
        private int _contWinNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"contWinNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int contWinNum
        {
            get { return _contWinNum; }
            set { _contWinNum = value; }
        }
        /// <summary>
        /// Nothing in this class ties this value to contWinNum; each is written as set.
        /// </summary>
        private int _maxContWinNum;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"maxContWinNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int maxContWinNum
        {
            get { return _maxContWinNum; }
            set { _maxContWinNum = value; }
        }
        /// <summary>
        /// The list is readonly and filled in place. An empty list writes nothing, so reading such
        /// a message leaves stageList empty rather than null.
        /// </summary>
        private readonly List<ScuffleStageBriefInfoProto> _stageList = new List<ScuffleStageBriefInfoProto>();
        [global::ProtoBuf.ProtoMember(4, Name = @"stageList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ScuffleStageBriefInfoProto> stageList
        {
            get { return _stageList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unknown fields land here on read and are written back out, so they survive a round trip.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
