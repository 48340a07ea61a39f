/*
 * Describes one stage choice: a stage id, a specialEvent int and a float scoreRate. Instances
 * appear as elements of stageList in EndlessStageOptionProto, each nested under that message's
 * tag.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Part of EndlessDifficultyLevelChangeProto, EndlessStageOptionProto.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EndlessStageBriefInfoProto")]
    public class EndlessStageBriefInfoProto : global::ProtoBuf.IExtensible
    {
        public EndlessStageBriefInfoProto() {}
        
        /// <summary>
        /// The key byte is 0x08. A stageId of 300 needs two varint bytes, AC 02, because it exceeds
        /// 127.
        /// </summary>
        private int _stageId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"stageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stageId
        {
            get { return _stageId; }
            set { _stageId = value; }
        }
        private int _specialEvent;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"specialEvent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int specialEvent
        {
            get { return _specialEvent; }
            set { _specialEvent = value; }
        }
        private float _scoreRate;
        /// <summary>
        /// FixedSize stores the float as four bytes under key (3 &lt;&lt; 3) | 5 = 0x1D, so every
        /// value, including 0, costs five bytes and keeps its exact bit pattern.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"scoreRate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float scoreRate
        {
            get { return _scoreRate; }
            set { _scoreRate = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
