/*
 * Body of the request to accept a market order: a 64-bit order id and a card instance id, both
 * required protobuf fields. Client.SerializeMsg can turn it into a message body, which the writer
 * thread then frames.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Sent as C2S_MARKET_ACCEPT_ORDER_REQ.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AcceptOrderRequestProto")]
    public class AcceptOrderRequestProto : global::ProtoBuf.IExtensible
    {
        public AcceptOrderRequestProto() {}
        
        private long _orderId;
        /// <summary>
        /// Because the field is required, it is written even when it is 0. TwosComplement is a
        /// plain varint, so a negative id takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"orderId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long orderId
        {
            get { return _orderId; }
            set { _orderId = value; }
        }
        private int _cardInstId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"cardInstId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cardInstId
        {
            get { return _cardInstId; }
            set { _cardInstId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Fields that this contract does not know are kept here instead of being dropped. The
        /// holder is created only when asked for.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
