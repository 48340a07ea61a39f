#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Part of EnterGameCharProto.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CardsProto")]
    public class CardsProto : global::ProtoBuf.IExtensible
    {
        public CardsProto() {}
        
        private readonly global::System.Collections.Generic.List<CardProto> _cards = new global::System.Collections.Generic.List<CardProto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"cards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CardProto> cards
        {
            get { return _cards; }
        }
        /// <summary>
        /// This has the same element type as cards but a separate field number, so the two lists
        /// never mix on the wire. An entry decoded under key 12 lands here, and one under key 0A
        /// lands in cards.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CardProto> _cardsInMarket = new global::System.Collections.Generic.List<CardProto>();
        [global::ProtoBuf.ProtoMember(2, Name = @"cardsInMarket", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CardProto> cardsInMarket
        {
            get { return _cardsInMarket; }
        }
        private int _nextCardInstId;
        /// <summary>
        /// Field 3 is a varint under key 18. A value of 300 encodes as 18 AC 02, and nothing here
        /// checks it against the ids held in the lists.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nextCardInstId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nextCardInstId
        {
            get { return _nextCardInstId; }
            set { _nextCardInstId = value; }
        }
        private int _bestCardId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"bestCardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bestCardId
        {
            get { return _bestCardId; }
            set { _bestCardId = value; }
        }
        private int _cardNumLimit;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"cardNumLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cardNumLimit
        {
            get { return _cardNumLimit; }
            set { _cardNumLimit = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
