/*
 * Wraps a ranking as a required varint rankType and a repeated field 2 of
 * HegemonyKingdomRankInfoProto rows. The rows are kept in the order they arrive on the wire.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_EVENT_HEGEMONY_KINGDOM_RANK_LIST.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HegemonyKingdomRankListProto")]
    public class HegemonyKingdomRankListProto : global::ProtoBuf.IExtensible
    {
        public HegemonyKingdomRankListProto() {}
        
        /// <summary>
        /// rankType is passed through unchanged, and the same row type serves every value of it.
        /// </summary>
        private int _rankType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"rankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rankType
        {
            get { return _rankType; }
            set { _rankType = value; }
        }
        /// <summary>
        /// The list is get-only and never null. protobuf-net fills it by appending, so merging into
        /// the same instance again adds rows after the existing ones.
        /// </summary>
        private readonly global::System.Collections.Generic.List<HegemonyKingdomRankInfoProto> _list = new global::System.Collections.Generic.List<HegemonyKingdomRankInfoProto>();
        [global::ProtoBuf.ProtoMember(2, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<HegemonyKingdomRankInfoProto> list
        {
            get { return _list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
