/*
 * Holds a repeated list of BriefPlayerProto summaries under tag 1, each written as a
 * length-prefixed sub-message in list order.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_SOCIAL_FRIEND_RECOMMEND_LIST, S2C_SOCIAL_COMRADE_RECOMMEND_LIST. Part of
    /// RelationProto.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BriefPlayersProto")]
    public class BriefPlayersProto : global::ProtoBuf.IExtensible
    {
        public BriefPlayersProto() {}
        
        /// <summary>
        /// Readonly and created up front without a setter, so protobuf-net adds decoded players to
        /// this list. A message with no players leaves the list empty rather than null. Merging
        /// again into the same instance appends entries rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BriefPlayerProto> _players = new global::System.Collections.Generic.List<BriefPlayerProto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BriefPlayerProto> players
        {
            get { return _players; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
