/*
 * Holds one entry of comrade event data: an int id, an int rank and two long scores. All four are
 * required, so protobuf-net writes them on every serialization even when they are zero. Instances
 * are collected in the eventInfos list of BriefPlayerEventInfosProto.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Part of BriefPlayerEventInfosProto.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BriefPlayerEventInfoProto")]
    public class BriefPlayerEventInfoProto : global::ProtoBuf.IExtensible
    {
        public BriefPlayerEventInfoProto() {}
        
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _comradeRank;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"comradeRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int comradeRank
        {
            get { return _comradeRank; }
            set { _comradeRank = value; }
        }
        private long _comradeScore;
        /// <summary>
        /// A long with TwosComplement is a signed 64-bit varint, so scores beyond the int range
        /// round-trip intact. A zero score is still sent because the field is required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"comradeScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long comradeScore
        {
            get { return _comradeScore; }
            set { _comradeScore = value; }
        }
        private long _comradeSharedScore;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"comradeSharedScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long comradeSharedScore
        {
            get { return _comradeSharedScore; }
            set { _comradeSharedScore = value; }
        }
        /// <summary>
        /// Keeps tags not declared here, so extra fields from a sender survive a decode and
        /// re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
