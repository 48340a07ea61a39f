/*
 * Packs a store receipt for validation into a protobuf-net message: an int type under tag 1, then
 * three required strings for the receipt, its signature and a public key held as base64 text.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// A store receipt for the server to validate.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReceiptValidatingProto")]
    public class ReceiptValidatingProto : global::ProtoBuf.IExtensible
    {
        public ReceiptValidatingProto() {}
        
        /// <summary>
        /// This is a plain int, not an enum, so any value passes through serialization unchanged.
        /// </summary>
        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// It is carried as a length-prefixed UTF-8 string under tag 2, so binary receipt data has
        /// to be turned into text before it is set.
        /// </summary>
        private string _receipt;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"receipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string receipt
        {
            get { return _receipt; }
            set { _receipt = value; }
        }
        private string _signature;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"signature", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string signature
        {
            get { return _signature; }
            set { _signature = value; }
        }
        /// <summary>
        /// The key travels as text under tag 4 exactly as set; nothing in this class decodes the
        /// base64 or checks its form.
        /// </summary>
        private string _publicKey_base64;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"publicKey_base64", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string publicKey_base64
        {
            get { return _publicKey_base64; }
            set { _publicKey_base64 = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
