/*
 * Protobuf-net message holding one tip text under tag 1, written as length-prefixed UTF-8 after
 * the key byte 0x0A. Any field the class does not declare is kept in the extension object and
 * written back with it.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace m
{

    /// <summary>
    /// One tip shown on the loading screen.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GameTipsConfig")]
    public class GameTipsConfig : global::ProtoBuf.IExtensible
    {
        public GameTipsConfig() {}
        
        private string _Tips;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Tips
        {
            get { return _Tips; }
            set { _Tips = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Creates the extension store on first request, but only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
