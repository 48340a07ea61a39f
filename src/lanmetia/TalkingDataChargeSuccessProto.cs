/*
 * Carries the order ID of a successful charge as a protobuf message with one required string
 * field.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Analytics: a charge succeeded.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TalkingDataChargeSuccessProto")]
    public class TalkingDataChargeSuccessProto : global::ProtoBuf.IExtensible
    {
        public TalkingDataChargeSuccessProto() {}
        
        private string _orderId;
        /// <summary>
        /// The order ID is free text and is neither parsed nor checked here. An empty one is still
        /// serialized because the member is required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"orderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string orderId
        {
            get { return _orderId; }
            set { _orderId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
