#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_STAGE_UPDATE_DAILY_STAGE. Part of StagesProto.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DailyStageInfoProto")]
    public class DailyStageInfoProto : global::ProtoBuf.IExtensible
    {
        public DailyStageInfoProto() {}
        
        /// <summary>
        /// This is a read-only reference created with the object: protobuf-net appends each decoded
        /// entry, and callers add entries with Add. Nothing here prevents two entries with the same
        /// activityId.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DailyStageProto> _activity = new global::System.Collections.Generic.List<DailyStageProto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"activity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DailyStageProto> activity
        {
            get { return _activity; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
