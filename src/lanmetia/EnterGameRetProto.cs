/*
 * Carries the enter-game result as one optional byte field, whose bytes are not interpreted here.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_ENTERGAMERET. Its data holds a serialized EnterGameCharProto.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EnterGameRetProto")]
    public class EnterGameRetProto : global::ProtoBuf.IExtensible
    {
        public EnterGameRetProto() {}
        
        /// <summary>
        /// Written as length-delimited raw bytes under key 0x0A. A null array is skipped, so after
        /// reading a message without tag 1 this stays null and must be checked before the inner
        /// deserialization.
        /// </summary>
        private byte[] _data;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] data
        {
            get { return _data; }
            set { _data = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
