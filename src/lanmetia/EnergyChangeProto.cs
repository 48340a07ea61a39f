/*
 * Reports an energy change as the new energy value plus lastEnergyUseTime. EnterGameCharProto
 * carries the same pair under tags 12 and 22; here they sit under tags 1 and 2.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_HUMAN_ENERGY_CHANGE.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EnergyChangeProto")]
    public class EnergyChangeProto : global::ProtoBuf.IExtensible
    {
        public EnergyChangeProto() {}
        
        private int _energy;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int energy
        {
            get { return _energy; }
            set { _energy = value; }
        }
        /// <summary>
        /// A long written as a varint, so any value of 2^35 or more needs six bytes. The unit of
        /// the stored time is not defined in this class.
        /// </summary>
        private long _lastEnergyUseTime;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"lastEnergyUseTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long lastEnergyUseTime
        {
            get { return _lastEnergyUseTime; }
            set { _lastEnergyUseTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
