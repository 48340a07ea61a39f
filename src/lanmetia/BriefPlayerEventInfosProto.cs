/*
 * Wraps a repeated list of BriefPlayerEventInfoProto entries under tag 1, with each entry encoded
 * as a length-prefixed sub-message.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_SOCIAL_COMRADE_EVENT_INFOS.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BriefPlayerEventInfosProto")]
    public class BriefPlayerEventInfosProto : global::ProtoBuf.IExtensible
    {
        public BriefPlayerEventInfosProto() {}
        
        /// <summary>
        /// The list is readonly, created up front and has no setter, so protobuf-net appends
        /// decoded entries to this instance. It is never null, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BriefPlayerEventInfoProto> _eventInfos = new global::System.Collections.Generic.List<BriefPlayerEventInfoProto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"eventInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BriefPlayerEventInfoProto> eventInfos
        {
            get { return _eventInfos; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
