/*
 * Carries a repeated list of AchievementItemProto under field 1, letting several items travel in
 * one message. Fields it does not declare are kept for re-serialization.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_ACHIEVEMENT_REACH.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AchievementReachProto")]
    public class AchievementReachProto : global::ProtoBuf.IExtensible
    {
        public AchievementReachProto() {}
        
        /// <summary>
        /// The list is created once and has no setter, so decoded items are appended to it. It is
        /// empty, never null, when field 1 is absent.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AchievementItemProto> _items = new global::System.Collections.Generic.List<AchievementItemProto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AchievementItemProto> items
        {
            get { return _items; }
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
