/*
 * Protobuf-net message for one guide step: four int fields and one prefab name string, under tags
 * 1 to 5 in declaration order. Undeclared fields are kept in the extension object. No grouping or
 * ordering of steps by ID is done in this class.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace m
{

    /// <summary>
    /// One step of a tutorial guide; rows sharing an ID are the guide's steps in order. Delay is in
    /// hundredths of a second.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuideConfig")]
    public class GuideConfig : global::ProtoBuf.IExtensible
    {
        public GuideConfig() {}
        
        private int _ID;
        /// <summary>
        /// IsRequired keeps an ID of 0 on the wire instead of dropping it as a default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _GuideType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"GuideType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GuideType
        {
            get { return _GuideType; }
            set { _GuideType = value; }
        }
        private int _StoryID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"StoryID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int StoryID
        {
            get { return _StoryID; }
            set { _StoryID = value; }
        }
        private string _GuidePrefab;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"GuidePrefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string GuidePrefab
        {
            get { return _GuidePrefab; }
            set { _GuidePrefab = value; }
        }
        private int _Delay;
        /// <summary>
        /// Delay 150 means 1.5 seconds. It goes out as the key 0x28 and then the varint 0x96 0x01,
        /// because values of 128 and up take two bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"Delay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Delay
        {
            get { return _Delay; }
            set { _Delay = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Returns the extension store, creating it on the first call only when createIfMissing is
        /// true. With false and nothing stored, it returns null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
