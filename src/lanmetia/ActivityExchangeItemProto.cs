/*
 * Describes one exchange entry: an id, a 64-bit endTime, counters, an optional target item and a
 * list of provided items. Scalars are written as required varints, while target and each provide
 * entry are nested ActivityItemProto messages. Any of these members left unset decodes to 0, null
 * or an empty list, and fields the class does not declare are kept in the extension store.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Part of ActivityExchangeProto.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ActivityExchangeItemProto")]
    public class ActivityExchangeItemProto : global::ProtoBuf.IExtensible
    {
        public ActivityExchangeItemProto() {}
        
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private long _endTime;
        /// <summary>
        /// endTime is a 64-bit varint, so values beyond the int range round-trip unchanged, and
        /// negative values take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long endTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }
        private int _currentNum;
        /// <summary>
        /// currentNum and maxNum are separate fields 3 and 4. Nothing here keeps one at or below
        /// the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"currentNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int currentNum
        {
            get { return _currentNum; }
            set { _currentNum = value; }
        }
        private int _maxNum;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"maxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int maxNum
        {
            get { return _maxNum; }
            set { _maxNum = value; }
        }
        private ActivityItemProto _target;
        /// <summary>
        /// Optional nested message. It is omitted when null and stays null when field 5 is absent,
        /// so callers must check it before reading type, id or num.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"target", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ActivityItemProto target
        {
            get { return _target; }
            set { _target = value; }
        }
        /// <summary>
        /// The list is pre-created and read-only. Each provided item is appended as it is decoded,
        /// and each one is written as its own field 6 entry (tag 0x32).
        /// </summary>
        private readonly global::System.Collections.Generic.List<ActivityItemProto> _provide = new global::System.Collections.Generic.List<ActivityItemProto>();
        [global::ProtoBuf.ProtoMember(6, Name = @"provide", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ActivityItemProto> provide
        {
            get { return _provide; }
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
