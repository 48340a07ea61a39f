/*
 * Builds an outgoing request with a required activity id and a list of card instance ids. Callers
 * set activityId and then add ids to provideCardInstIds. Its wire layout matches
 * ActivityExchangeExchangeRequestProto field for field.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Sent as C2S_TIME_LIMIT_ACTIVITY_SECKILL_BUY_REQUEST.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ActivitySeckillBuyRequestProto")]
    public class ActivitySeckillBuyRequestProto : global::ProtoBuf.IExtensible
    {
        public ActivitySeckillBuyRequestProto() {}
        
        private int _activityId;
        /// <summary>
        /// A required varint that is written even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"activityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activityId
        {
            get { return _activityId; }
            set { _activityId = value; }
        }
        private readonly global::System.Collections.Generic.List<int> _provideCardInstIds = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Not packed, so each id gets its own tag. For example, ids 3 and 9 become 10 03 10 09,
        /// and an empty list sends nothing for field 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"provideCardInstIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> provideCardInstIds
        {
            get { return _provideCardInstIds; }
        }
        /// <summary>
        /// Holds undeclared wire fields and is created lazily.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
