/*
 * Records one entry of an attack history: the attacker's id and name, the attack kind, its result,
 * the amount lost and the attack time. All six fields are required, so each is written even at its
 * default. The integer codes pass through as raw numbers, with no mapping in this class.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Part of HegemonyAttackHistoryProto.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HegemonyAttackRecordProto")]
    public class HegemonyAttackRecordProto : global::ProtoBuf.IExtensible
    {
        public HegemonyAttackRecordProto() {}
        
        private int _attackerId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"attackerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int attackerId
        {
            get { return _attackerId; }
            set { _attackerId = value; }
        }
        /// <summary>
        /// The name is written as UTF-8 bytes after a length prefix under tag 0x12. A three-letter
        /// ASCII name costs 1 + 1 + 3 = 5 bytes.
        /// </summary>
        private string _attackerName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"attackerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string attackerName
        {
            get { return _attackerName; }
            set { _attackerName = value; }
        }
        private int _attackType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"attackType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int attackType
        {
            get { return _attackType; }
            set { _attackType = value; }
        }
        private int _result;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _loseValue;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"loseValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int loseValue
        {
            get { return _loseValue; }
            set { _loseValue = value; }
        }
        /// <summary>
        /// This is a 64-bit varint: small values stay short, but large ones need up to ten bytes.
        /// The type must stay long, since the wire value can exceed int range.
        /// </summary>
        private long _attackTime;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"attackTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long attackTime
        {
            get { return _attackTime; }
            set { _attackTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
