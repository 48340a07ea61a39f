/*
 * Holds only a repeated list of BossBriefProto under tag 1, with one length-prefixed record per
 * boss.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_BOSS_BOSS_LIST_BRIEF.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BossListBriefProto")]
    public class BossListBriefProto : global::ProtoBuf.IExtensible
    {
        public BossListBriefProto() {}
        
        /// <summary>
        /// The list is created with the object and never replaced: an empty list serializes to zero
        /// bytes, and decoding a message with no entries leaves it empty rather than null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BossBriefProto> _bossList = new global::System.Collections.Generic.List<BossBriefProto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"bossList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BossBriefProto> bossList
        {
            get { return _bossList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
