/*
 * Carries a repeated list of AchievementSeriesProto under field 1, so a whole collection of series
 * arrives in a single message. Unknown fields are kept aside for re-serialization.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_ACHIEVEMENT_GET_INFO.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AchievementProto")]
    public class AchievementProto : global::ProtoBuf.IExtensible
    {
        public AchievementProto() {}
        
        /// <summary>
        /// The list is created once and never replaced. protobuf-net appends each decoded series
        /// through the getter, so the list is empty rather than null when no series are sent.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AchievementSeriesProto> _series = new global::System.Collections.Generic.List<AchievementSeriesProto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"series", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AchievementSeriesProto> series
        {
            get { return _series; }
        }
        /// <summary>
        /// Holds undeclared wire fields and is created lazily.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
