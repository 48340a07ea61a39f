/*
 * Result of a batch operation across several cards: a list of IntIntProto pairs, an int gold cost
 * and a list of card instance ids to remove. Both lists are readonly and filled in place by
 * protobuf-net. The cost is required and written even when zero.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_CARD_ONE_BUTTON_AWAKE.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CardOneButtonAwakeResultProto")]
    public class CardOneButtonAwakeResultProto : global::ProtoBuf.IExtensible
    {
        public CardOneButtonAwakeResultProto() {}
        
        /// <summary>
        /// Each entry is one IntIntProto, written as its own length-prefixed sub-message in list
        /// order. An empty list puts nothing on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<IntIntProto> _cardInstIdAwakeTimeList = new global::System.Collections.Generic.List<IntIntProto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"cardInstIdAwakeTimeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IntIntProto> cardInstIdAwakeTimeList
        {
            get { return _cardInstIdAwakeTimeList; }
        }
        private int _goldCost;
        /// <summary>
        /// Required int written as a varint. A negative value would be sent as ten bytes and is not
        /// rejected here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"goldCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int goldCost
        {
            get { return _goldCost; }
            set { _goldCost = value; }
        }
        private readonly global::System.Collections.Generic.List<int> _removeCardInstIdList = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Repeated ints written one tag per element, unpacked. Duplicates are kept as sent because
        /// this is a List, not a set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"removeCardInstIdList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> removeCardInstIdList
        {
            get { return _removeCardInstIdList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
