/*
 * Result body for one card instance: the instance id, an int awakeTime and a long lockEndTime. All
 * three are required and written on every serialization.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_CARD_AWAKE.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CardAwakeResultProto")]
    public class CardAwakeResultProto : global::ProtoBuf.IExtensible
    {
        public CardAwakeResultProto() {}
        
        private int _cardInstId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"cardInstId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cardInstId
        {
            get { return _cardInstId; }
            set { _cardInstId = value; }
        }
        private int _awakeTime;
        /// <summary>
        /// Holds whatever int the sender supplies. CardProto has a field with the same name and
        /// type, keyed by its instId where this message uses cardInstId.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"awakeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int awakeTime
        {
            get { return _awakeTime; }
            set { _awakeTime = value; }
        }
        private long _lockEndTime;
        /// <summary>
        /// Signed 64-bit varint with the same name and type as CardProto.lockEndTime. Zero is still
        /// written because the field is required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"lockEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long lockEndTime
        {
            get { return _lockEndTime; }
            set { _lockEndTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
