/*
 * Carries all exchange entries as repeated field 1 of ActivityExchangeItemProto. The list is never
 * null, and an empty message simply yields an empty list.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_ACTIVITY_EXCHANGE_INFO.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ActivityExchangeProto")]
    public class ActivityExchangeProto : global::ProtoBuf.IExtensible
    {
        public ActivityExchangeProto() {}
        
        /// <summary>
        /// Appended to through the getter during decoding. It has no setter, so callers fill it
        /// with Add.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ActivityExchangeItemProto> _items = new global::System.Collections.Generic.List<ActivityExchangeItemProto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ActivityExchangeItemProto> items
        {
            get { return _items; }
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
