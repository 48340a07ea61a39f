/*
 * Request body that names two card instances by int id. Both fields are required, so protobuf-net
 * writes both tags even when an id is zero.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Sent as C2S_CARD_CARD_AWAKE_REQUEST.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CardAwakeRequestProto")]
    public class CardAwakeRequestProto : global::ProtoBuf.IExtensible
    {
        public CardAwakeRequestProto() {}
        
        private int _cardInstId;
        /// <summary>
        /// Both ids travel as plain varints. The class does not check that they differ from each
        /// other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"cardInstId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cardInstId
        {
            get { return _cardInstId; }
            set { _cardInstId = value; }
        }
        private int _materialInstId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"materialInstId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int materialInstId
        {
            get { return _materialInstId; }
            set { _materialInstId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
