/*
 * Wraps a single required boolean under tag 1 so that it can travel as a message of its own.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Sent as C2S_STAGE_REVIVE_REQUEST, C2S_ISADULT.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BoolValueProto")]
    public class BoolValueProto : global::ProtoBuf.IExtensible
    {
        public BoolValueProto() {}
        
        /// <summary>
        /// With IsRequired set, false is still written, as 08 00, and true is written as 08 01; an
        /// empty payload would also decode to false.
        /// </summary>
        private bool _value;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool value
        {
            get { return _value; }
            set { _value = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
