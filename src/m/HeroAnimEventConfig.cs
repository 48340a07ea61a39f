/*
 * Protobuf-net message keyed by model name and clip name, with the clip's event list as one string
 * under tag 3. All three fields are length-prefixed UTF-8 strings, and undeclared fields survive
 * in the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace m
{

    /// <summary>
    /// Events of one hero animation clip: Event is "time,id" pairs joined by '|'.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HeroAnimEventConfig")]
    public class HeroAnimEventConfig : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net creates instances with this constructor, and all three strings start null.
        /// </summary>
        public HeroAnimEventConfig() {}
        
        private string _ModelName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ModelName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ModelName
        {
            get { return _ModelName; }
            set { _ModelName = value; }
        }
        private string _AnimName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"AnimName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string AnimName
        {
            get { return _AnimName; }
            set { _AnimName = value; }
        }
        private string _Event;
        /// <summary>
        /// The list is kept as raw text. A value like "0.5,2|1.2,7" holds two time,id pairs, and no
        /// splitting on '|' or ',' is done here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Event", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Event
        {
            get { return _Event; }
            set { _Event = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
