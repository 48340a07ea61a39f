/*
 * Carries two required ints as plain varints, stageId under tag 1 and stageType under tag 2.
 * Because stageType is required, a sender that fills only stageId still writes stageType as 0. A
 * reader therefore cannot tell a stageType that was left unset from one that was set to 0.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Leaving a stage: the client sends stageId; the server answers with the stage type as well.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StageLeaveProto")]
    public class StageLeaveProto : global::ProtoBuf.IExtensible
    {
        public StageLeaveProto() {}
        
        private int _stageId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"stageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stageId
        {
            get { return _stageId; }
            set { _stageId = value; }
        }
        private int _stageType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"stageType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stageType
        {
            get { return _stageType; }
            set { _stageType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
