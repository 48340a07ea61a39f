/*
 * Returns the outcome of collecting tax as two required varint fields: the tax amount and the next
 * time collecting is allowed. A zero tax is still written explicitly.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_EVENT_HEGEMONY_GET_TAX.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HegemonyGetTaxProto")]
    public class HegemonyGetTaxProto : global::ProtoBuf.IExtensible
    {
        public HegemonyGetTaxProto() {}
        
        private long _nextPermitGetTaxTime;
        /// <summary>
        /// This has the same long type as nextPermitGetTaxTime in HegemonyEventStatusProto, so a
        /// value can be copied between the two without narrowing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nextPermitGetTaxTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nextPermitGetTaxTime
        {
            get { return _nextPermitGetTaxTime; }
            set { _nextPermitGetTaxTime = value; }
        }
        private int _tax;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"tax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tax
        {
            get { return _tax; }
            set { _tax = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
