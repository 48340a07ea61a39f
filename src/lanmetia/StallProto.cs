/*
 * Describes one stall as a protobuf-net message: required stall and order identifiers and an end
 * time, plus two optional nested StallItemProto messages for what the stall provides and what it
 * requires. StallsProto holds a list of these for one owner.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// A market stall.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StallProto")]
    public class StallProto : global::ProtoBuf.IExtensible
    {
        public StallProto() {}
        
        private int _stallId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"stallId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stallId
        {
            get { return _stallId; }
            set { _stallId = value; }
        }
        private long _orderId;
        /// <summary>
        /// orderId and endTime are declared long, unlike the int stallId, so values beyond
        /// 2147483647 pass through unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"orderId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long orderId
        {
            get { return _orderId; }
            set { _orderId = value; }
        }
        private long _endTime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long endTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }
        private StallItemProto _provide;
        /// <summary>
        /// Optional: a null reference is left out of the output and stays null after reading when
        /// the sender omitted it, so callers must check provide and require for null before use.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"provide", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public StallItemProto provide
        {
            get { return _provide; }
            set { _provide = value; }
        }
        private StallItemProto _require;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"require", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public StallItemProto require
        {
            get { return _require; }
            set { _require = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
