/*
 * Gives a short summary of one boss for the list in BossListBriefProto: instance id, boss id,
 * level, finder name, current hit points, two 64-bit time values and an attacked flag, all eight
 * of them required. It shares several member names with BossProto, such as curHP and leaveTime,
 * but uses its own tag numbers for some of them, so the two types are not interchangeable on the
 * wire.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Part of BossListBriefProto.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BossBriefProto")]
    public class BossBriefProto : global::ProtoBuf.IExtensible
    {
        public BossBriefProto() {}
        
        private int _instId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"instId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int instId
        {
            get { return _instId; }
            set { _instId = value; }
        }
        private int _bossId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"bossId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bossId
        {
            get { return _bossId; }
            set { _bossId = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// The name is written as a length-prefixed UTF-8 string, so a name of five ASCII letters
        /// costs seven bytes: key 0x22, one length byte and five characters.
        /// </summary>
        private string _finderName;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"finderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string finderName
        {
            get { return _finderName; }
            set { _finderName = value; }
        }
        /// <summary>
        /// curHP is tag 5 both in this message and in BossProto, while finderName moves from tag 4
        /// here to tag 7 there, so each payload must be decoded with its own type.
        /// </summary>
        private long _curHP;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"curHP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long curHP
        {
            get { return _curHP; }
            set { _curHP = value; }
        }
        private long _leaveTime;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"leaveTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long leaveTime
        {
            get { return _leaveTime; }
            set { _leaveTime = value; }
        }
        /// <summary>
        /// The flag is encoded as varint 0 or 1 after key 0x38, and false is still sent because the
        /// member is required.
        /// </summary>
        private bool _attacked;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"attacked", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool attacked
        {
            get { return _attacked; }
            set { _attacked = value; }
        }
        /// <summary>
        /// Like leaveTime, this is a 64-bit value whose unit this class does not define; it is
        /// passed through unchanged.
        /// </summary>
        private long _killTime;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"killTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long killTime
        {
            get { return _killTime; }
            set { _killTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
