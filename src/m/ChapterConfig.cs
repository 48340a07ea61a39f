/*
 * Describes one row of the chapter table as a protobuf-net message with an integer ID and three
 * strings. All four fields are required and numbered in declaration order. BigStage holds its ids
 * as text, so turning them into numbers is left to the code that reads the row.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace m
{

    /// <summary>
    /// Row of the chapter table. BigStage is the ';' list of the chapter's big stage ids.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ChapterConfig")]
    public class ChapterConfig : global::ProtoBuf.IExtensible
    {
        public ChapterConfig() {}
        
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
        private string _Altas;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Altas", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Altas
        {
            get { return _Altas; }
            set { _Altas = value; }
        }
        /// <summary>
        /// Stored unsplit: "101;102;103" splits on ';' into three ids, while splitting an empty
        /// string gives a single empty part, not zero parts.
        /// </summary>
        private string _BigStage;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"BigStage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string BigStage
        {
            get { return _BigStage; }
            set { _BigStage = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
