/*
 * Describes one row as seven required fields of a protobuf-net message: three integers and four
 * strings. The type holds no difficulty number of its own, so a row's place among those with the
 * same ActivityID is the only thing that ranks it.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace m
{

    /// <summary>
    /// One difficulty of a daily activity; rows sharing an ActivityID are its difficulties in order.
    /// PreviewIcon is a ';' list of ids or empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DailyStageConfig")]
    public class DailyStageConfig : global::ProtoBuf.IExtensible
    {
        public DailyStageConfig() {}
        
        /// <summary>
        /// Several rows may share this value, so it cannot serve alone as a unique key for the
        /// table.
        /// </summary>
        private int _ActivityID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ActivityID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ActivityID
        {
            get { return _ActivityID; }
            set { _ActivityID = value; }
        }
        private string _Name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private string _Icon;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Icon
        {
            get { return _Icon; }
            set { _Icon = value; }
        }
        private string _Description;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        /// <summary>
        /// StageID refers to a stage by number; nothing here checks that such a stage exists.
        /// </summary>
        private int _StageID;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"StageID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int StageID
        {
            get { return _StageID; }
            set { _StageID = value; }
        }
        /// <summary>
        /// ViewType is an int whose values get their meaning only from the code that reads it.
        /// </summary>
        private int _ViewType;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"ViewType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ViewType
        {
            get { return _ViewType; }
            set { _ViewType = value; }
        }
        /// <summary>
        /// Because the empty case is allowed, check for "" before splitting. "301;302" gives two
        /// ids, but splitting "" on ';' gives one empty part, which would fail to parse as a
        /// number.
        /// </summary>
        private string _PreviewIcon;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"PreviewIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PreviewIcon
        {
            get { return _PreviewIcon; }
            set { _PreviewIcon = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
