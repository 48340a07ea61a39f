/*
 * Carries a client request to enter an event stage as two required varint fields, a stage index
 * (field 1) and a formation id (field 2). protobuf-net reads and writes the fields through the
 * attributes. The extension slot keeps any fields this class does not declare.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Sent as C2S_EVENT_STAGE_ENTER.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventEnterStageProto")]
    public class EventEnterStageProto : global::ProtoBuf.IExtensible
    {
        public EventEnterStageProto() {}
        
        private int _eventStageIndex;
        /// <summary>
        /// Because the field is required, it is written even at zero: index 0 still goes out as tag
        /// byte 0x08 followed by value byte 0x00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"eventStageIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int eventStageIndex
        {
            get { return _eventStageIndex; }
            set { _eventStageIndex = value; }
        }
        private int _formationId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"formationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int formationId
        {
            get { return _formationId; }
            set { _formationId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
