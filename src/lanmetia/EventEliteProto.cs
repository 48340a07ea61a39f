/*
 * Describes one elite hero entry in an event: a hero id, an awakeTime int and a float attributeX,
 * nested in the elites list of EventBriefInfoProto.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Part of EventBriefInfoProto.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventEliteProto")]
    public class EventEliteProto : global::ProtoBuf.IExtensible
    {
        public EventEliteProto() {}
        
        private int _heroId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int heroId
        {
            get { return _heroId; }
            set { _heroId = value; }
        }
        /// <summary>
        /// awakeTime is an int varint like heroId, not a long like the time fields in other
        /// messages of this package.
        /// </summary>
        private int _awakeTime;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"awakeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int awakeTime
        {
            get { return _awakeTime; }
            set { _awakeTime = value; }
        }
        /// <summary>
        /// FixedSize writes the float as four little-endian bytes after key 0x1D, so 1.5 encodes as
        /// 1D 00 00 C0 3F.
        /// </summary>
        private float _attributeX;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"attributeX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float attributeX
        {
            get { return _attributeX; }
            set { _attributeX = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
