/*
 * Reports a stamina value and the time stamina was last used, as two required protobuf-net fields:
 * a 32-bit amount and a 64-bit time value.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// New stamina and when it was last used.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StaminaChangeProto")]
    public class StaminaChangeProto : global::ProtoBuf.IExtensible
    {
        public StaminaChangeProto() {}
        
        private int _stamina;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"stamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stamina
        {
            get { return _stamina; }
            set { _stamina = value; }
        }
        private long _lastStaminaUseTime;
        /// <summary>
        /// Declared long, so a time value wider than 32 bits survives the round trip; as both
        /// fields are required, a value of 0 is sent explicitly rather than left out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"lastStaminaUseTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long lastStaminaUseTime
        {
            get { return _lastStaminaUseTime; }
            set { _lastStaminaUseTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
