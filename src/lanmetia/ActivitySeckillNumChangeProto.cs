/*
 * Carries just an id and a currentNum, both as required varints in fields 1 and 2. With both
 * values at 0 the message is four bytes: 08 00 10 00. Unknown fields are kept for
 * re-serialization.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_ACTIVITY_SECKILL_NUM_CHANGE.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ActivitySeckillNumChangeProto")]
    public class ActivitySeckillNumChangeProto : global::ProtoBuf.IExtensible
    {
        public ActivitySeckillNumChangeProto() {}
        
        private int _id;
        /// <summary>
        /// A required varint that is always written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _currentNum;
        /// <summary>
        /// A required varint that is always written, even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"currentNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int currentNum
        {
            get { return _currentNum; }
            set { _currentNum = value; }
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
