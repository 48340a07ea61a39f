#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Part of AchievementReachProto, AchievementSeriesProto.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AchievementItemProto")]
    public class AchievementItemProto : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The serializer uses this constructor to create the empty instance before it fills it in.
        /// </summary>
        public AchievementItemProto() {}
        
        private int _id;
        /// <summary>
        /// Field 1 uses plain two's-complement varints. For example, id 300 is written as tag byte
        /// 0x08 followed by AC 02, and any negative value takes ten bytes. IsRequired makes the
        /// field go out even when it holds 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _title;
        /// <summary>
        /// Strings use the length-delimited wire type, so title is written as tag 0x12, then a byte
        /// count, then its UTF-8 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        private string _desc;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        private int _currentNum;
        /// <summary>
        /// currentNum and maxNum are independent fields 4 and 5. Nothing in this class keeps one
        /// within the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"currentNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int currentNum
        {
            get { return _currentNum; }
            set { _currentNum = value; }
        }
        private int _maxNum;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"maxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int maxNum
        {
            get { return _maxNum; }
            set { _maxNum = value; }
        }
        private bool _achieved;
        /// <summary>
        /// A bool is written as one varint byte, 0 or 1, after its tag. Because the field is
        /// required, false is still sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"achieved", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool achieved
        {
            get { return _achieved; }
            set { _achieved = value; }
        }
        private bool _gotten;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"gotten", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool gotten
        {
            get { return _gotten; }
            set { _gotten = value; }
        }
        private int _rewardType;
        /// <summary>
        /// Fields 8 to 10 are three separate integers, and this class enforces no link between
        /// them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"rewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rewardType
        {
            get { return _rewardType; }
            set { _rewardType = value; }
        }
        private int _rewardId;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"rewardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rewardId
        {
            get { return _rewardId; }
            set { _rewardId = value; }
        }
        private int _rewardNum;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"rewardNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rewardNum
        {
            get { return _rewardNum; }
            set { _rewardNum = value; }
        }
        /// <summary>
        /// Keeps fields read from the wire that match no declared member, so they are written back
        /// when the object is serialized again. It stays null until protobuf-net asks for it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Passes the field by reference so Extensible.GetExtensionObject can create the store on
        /// first use when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
