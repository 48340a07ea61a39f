/*
 * Request body with a single optional nested FormationProto under tag 1 and no other fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Sent as C2S_CARD_CHANGE_FIGHTING_LINE_UP_REQUEST.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CardChangeFormationRequestProto")]
    public class CardChangeFormationRequestProto : global::ProtoBuf.IExtensible
    {
        public CardChangeFormationRequestProto() {}
        
        private FormationProto _newformation;
        /// <summary>
        /// Optional message field: if it is null, protobuf-net writes no tag 1, and decoding such a
        /// message leaves this property null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"newformation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public FormationProto newformation
        {
            get { return _newformation; }
            set { _newformation = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
