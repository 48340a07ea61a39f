/*
 * Answers an attack with a result code and attackType, formationId and opponentIndex. It also
 * carries an optional opponent message, a long seed, two camp percentages, two repeated lists of
 * elite percentages and an optional level status. Here attackType is field 2, formationId 3 and
 * opponentIndex 4, which differs from both request classes. Code matching this reply to a request
 * must therefore go by property name, not by field number.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// Server reply to a PvP attack request: the opponent and the battle seed.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PvPAttackResultProto")]
    public class PvPAttackResultProto : global::ProtoBuf.IExtensible
    {
        public PvPAttackResultProto() {}
        
        private int _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _attackType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"attackType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int attackType
        {
            get { return _attackType; }
            set { _attackType = value; }
        }
        private int _formationId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"formationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int formationId
        {
            get { return _formationId; }
            set { _formationId = value; }
        }
        private int _opponentIndex;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"opponentIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int opponentIndex
        {
            get { return _opponentIndex; }
            set { _opponentIndex = value; }
        }
        private PvPOpponentProto _opponent;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"opponent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PvPOpponentProto opponent
        {
            get { return _opponent; }
            set { _opponent = value; }
        }
        private long _seed;
        /// <summary>
        /// seed is a required long, so the full 64-bit value is kept. Narrowing it to int in an
        /// unchecked context would drop the high 32 bits: 4294967297 (2^32 + 1) would become 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"seed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long seed
        {
            get { return _seed; }
            set { _seed = value; }
        }
        private int _campAPct;
        /// <summary>
        /// campAPct and campBPct are independent ints, and nothing here requires them to sum to 100
        /// or to stay within 0 to 100.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"campAPct", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int campAPct
        {
            get { return _campAPct; }
            set { _campAPct = value; }
        }
        private int _campBPct;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"campBPct", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int campBPct
        {
            get { return _campBPct; }
            set { _campBPct = value; }
        }
        private readonly List<int> _eliteAPct = new List<int>();
        /// <summary>
        /// eliteAPct and eliteBPct are unpacked repeated ints with no setters. Each value is its
        /// own tag and varint pair (tag 0x48 for field 9, 0x50 for field 10), and decoding appends
        /// to the existing list. Nothing here requires the two lists to have the same length.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name = @"eliteAPct", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> eliteAPct
        {
            get { return _eliteAPct; }
        }
        private readonly List<int> _eliteBPct = new List<int>();
        [global::ProtoBuf.ProtoMember(10, Name = @"eliteBPct", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> eliteBPct
        {
            get { return _eliteBPct; }
        }
        private LevelStatusProto _levelStatus;
        /// <summary>
        /// Optional like opponent: it is null after decoding when field 11 is absent, and it is not
        /// written when left null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"levelStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public LevelStatusProto levelStatus
        {
            get { return _levelStatus; }
            set { _levelStatus = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
