/*
 * Declares one record as a protobuf-net contract: an int ID, Name and Description strings, an int
 * Chapter and a SmallStage string, as tags 1 to 5. The properties are plain stores with no checks.
 * Nothing here resolves Chapter or SmallStage against other records.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace m
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BigStageConfig")]
    public class BigStageConfig : global::ProtoBuf.IExtensible
    {
        public BigStageConfig() {}
        
        private int _ID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private string _Description;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        private int _Chapter;
        /// <summary>
        /// Chapter is a plain varint: 3 is written as key 0x20 then 0x03, while any negative value
        /// takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Chapter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Chapter
        {
            get { return _Chapter; }
            set { _Chapter = value; }
        }
        private string _SmallStage;
        /// <summary>
        /// SmallStage is held as one string, and any structure inside it is not parsed by this
        /// class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"SmallStage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string SmallStage
        {
            get { return _SmallStage; }
            set { _SmallStage = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Keeps fields with unknown tags so that they survive a read-then-write.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
