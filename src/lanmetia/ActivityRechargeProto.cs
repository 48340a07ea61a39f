/*
 * Carries all recharge entries as repeated field 1 of ActivityRechargeItemProto. The list is never
 * null, so a message with no entries yields an empty list.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_ACTIVITY_RECHARGE_INFO.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ActivityRechargeProto")]
    public class ActivityRechargeProto : global::ProtoBuf.IExtensible
    {
        public ActivityRechargeProto() {}
        
        /// <summary>
        /// Filled through the getter during decoding. Callers add entries with Add, since there is
        /// no setter.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ActivityRechargeItemProto> _items = new global::System.Collections.Generic.List<ActivityRechargeItemProto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ActivityRechargeItemProto> items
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
