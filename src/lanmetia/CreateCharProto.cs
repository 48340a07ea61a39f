#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Sent as C2S_CREATE_CHAR.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CreateCharProto")]
    public class CreateCharProto : global::ProtoBuf.IExtensible
    {
        public CreateCharProto() {}
        
        private string _name;
        /// <summary>
        /// The name is written as a length-delimited UTF-8 string under key 0A, so "abc" becomes 0A
        /// 03 61 62 63. No length or content check is made here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private bool _isMale;
        /// <summary>
        /// A bool is a one-byte varint: true goes out as 10 01 and false as 10 00. Being required,
        /// it is written in both cases.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"isMale", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isMale
        {
            get { return _isMale; }
            set { _isMale = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
