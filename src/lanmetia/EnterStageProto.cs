/*
 * Builds the request to enter a stage from a stage id, a formation id and an isBigStage flag. All
 * three are required, so the serializer writes each one even when it is zero or false.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Sent as C2S_STAGE_ENTER_REQUEST.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EnterStageProto")]
    public class EnterStageProto : global::ProtoBuf.IExtensible
    {
        public EnterStageProto() {}
        
        /// <summary>
        /// With stageId 12, formationId 1 and isBigStage false, the body is 08 0C 10 01 18 00, six
        /// bytes in total.
        /// </summary>
        private int _stageId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"stageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stageId
        {
            get { return _stageId; }
            set { _stageId = value; }
        }
        private int _formationId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"formationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int formationId
        {
            get { return _formationId; }
            set { _formationId = value; }
        }
        private bool _isBigStage;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"isBigStage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isBigStage
        {
            get { return _isBigStage; }
            set { _isBigStage = value; }
        }
        /// <summary>
        /// Stays null unless something requests it with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
