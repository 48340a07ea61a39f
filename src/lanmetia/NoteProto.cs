/*
 * Declares a protobuf-net contract with no members, so every field in an incoming message lands in
 * the extension store.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Server notification. The client decodes it but reads no field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NoteProto")]
    public class NoteProto : global::ProtoBuf.IExtensible
    {
        public NoteProto() {}
        
        /// <summary>
        /// The library creates this store only when a call passes createIfMissing as true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
