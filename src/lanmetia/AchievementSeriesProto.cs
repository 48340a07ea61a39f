/*
 * Groups achievement items under a series id and name. Both of these are required scalars, and the
 * items travel as repeated field 3. Each item is decoded as its own nested length-delimited
 * message and appended to the list, while unknown fields are kept for re-serialization.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Part of AchievementProto.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AchievementSeriesProto")]
    public class AchievementSeriesProto : global::ProtoBuf.IExtensible
    {
        public AchievementSeriesProto() {}
        
        private int _seriesId;
        /// <summary>
        /// A required varint that is written even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"seriesId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int seriesId
        {
            get { return _seriesId; }
            set { _seriesId = value; }
        }
        private string _seriesName;
        /// <summary>
        /// A length-delimited string (tag 0x12). If nothing arrives for it, it stays null after
        /// decoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"seriesName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string seriesName
        {
            get { return _seriesName; }
            set { _seriesName = value; }
        }
        /// <summary>
        /// The list is read-only and pre-created. Each item is written as a separate field 3 entry
        /// with tag 0x1A and a length prefix, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AchievementItemProto> _items = new global::System.Collections.Generic.List<AchievementItemProto>();
        [global::ProtoBuf.ProtoMember(3, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AchievementItemProto> items
        {
            get { return _items; }
        }
        /// <summary>
        /// Holds undeclared wire fields and is created lazily.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
