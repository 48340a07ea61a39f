/*
 * Wraps an attack history as one repeated field of HegemonyAttackRecordProto messages. Each
 * element is written with its own tag byte 0x0A, in list order, and an empty history yields an
 * empty message.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_EVENT_HEGEMONY_ATTACK_HISTORY.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HegemonyAttackHistoryProto")]
    public class HegemonyAttackHistoryProto : global::ProtoBuf.IExtensible
    {
        public HegemonyAttackHistoryProto() {}
        
        /// <summary>
        /// The reference is read-only and starts out empty. Callers can add or clear entries but
        /// cannot replace the list, and decoding appends to it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<HegemonyAttackRecordProto> _histories = new global::System.Collections.Generic.List<HegemonyAttackRecordProto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"histories", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<HegemonyAttackRecordProto> histories
        {
            get { return _histories; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
