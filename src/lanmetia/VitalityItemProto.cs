/*
 * Describes one daily vitality task as five required fields: a type, a description string, the
 * vitality it grants, and current and maximum progress counts. The class stores these values and
 * derives nothing from them.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// A daily task that gives vitality.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"VitalityItemProto")]
    public class VitalityItemProto : global::ProtoBuf.IExtensible
    {
        public VitalityItemProto() {}
        
        private int _itemType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"itemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemType
        {
            get { return _itemType; }
            set { _itemType = value; }
        }
        private string _desc;
        /// <summary>
        /// desc is display text and is written even when empty, as tag byte 0x12 and length 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        private int _addVitality;
        /// <summary>
        /// addVitality is stored as given, and nothing here adds it to any total.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"addVitality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int addVitality
        {
            get { return _addVitality; }
            set { _addVitality = value; }
        }
        private int _currentNum;
        /// <summary>
        /// currentNum and maxNum are independent ints. No clamp keeps currentNum at or below
        /// maxNum, so progress of 3 of 5 and of 6 of 5 both serialize as sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"currentNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int currentNum
        {
            get { return _currentNum; }
            set { _currentNum = value; }
        }
        private int _maxNum;
        /// <summary>
        /// A maxNum of 0 is still written because the member is required. Tag 5 uses tag byte 0x28,
        /// so a cap of 5 encodes as 0x28 0x05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"maxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int maxNum
        {
            get { return _maxNum; }
            set { _maxNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
