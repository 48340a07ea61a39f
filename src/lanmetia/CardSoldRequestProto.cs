/*
 * Request body that lists card instance ids under repeated tag 1 and has no other fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Sent as C2S_CARD_SOLD_REQUEST.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CardSoldRequestProto")]
    public class CardSoldRequestProto : global::ProtoBuf.IExtensible
    {
        public CardSoldRequestProto() {}
        
        /// <summary>
        /// A readonly list with no setter, filled through the getter. Ids are written one tag per
        /// element, unpacked, and an empty list produces an empty message rather than an error.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _cardInstIds = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(1, Name = @"cardInstIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> cardInstIds
        {
            get { return _cardInstIds; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
