/*
 * Result body with a required long gold value and a repeated list of RewardProto messages under
 * tag 2.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_CARD_SOLD.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CardSoldResultProto")]
    public class CardSoldResultProto : global::ProtoBuf.IExtensible
    {
        public CardSoldResultProto() {}
        
        private long _gold;
        /// <summary>
        /// Signed 64-bit varint, written even when zero because it is required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private readonly global::System.Collections.Generic.List<RewardProto> _boxes = new global::System.Collections.Generic.List<RewardProto>();
        /// <summary>
        /// A readonly list that protobuf-net fills in place, with each RewardProto written as a
        /// length-prefixed sub-message. When no boxes are sent, the list is empty rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"boxes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RewardProto> boxes
        {
            get { return _boxes; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
