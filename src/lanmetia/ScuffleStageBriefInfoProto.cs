/*
 * Describes one scuffle stage offered for choice: a required int stage id under tag 1 and a
 * required float score rate under tag 2.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// A scuffle stage to choose.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ScuffleStageBriefInfoProto")]
    public class ScuffleStageBriefInfoProto : global::ProtoBuf.IExtensible
    {
        public ScuffleStageBriefInfoProto() {}
        
        private int _stageId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"stageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stageId
        {
            get { return _stageId; }
            set { _stageId = value; }
        }
        /// <summary>
        /// This FixedSize float always takes four bytes after key byte 0x15. For example, 1.5 is
        /// written as 00 00 C0 3F in little-endian order.
        /// </summary>
        private float _winScoreRate;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"winScoreRate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float winScoreRate
        {
            get { return _winScoreRate; }
            set { _winScoreRate = value; }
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
