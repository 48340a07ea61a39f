/*
 * Carries one notice about a boss: a required type code, the boss instance, the player involved
 * and that player's name, the damage and remaining hit points as 64-bit values, and optionally a
 * full BossProto. The scalar members are always written, while bossInfo is written only when it is
 * set.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_BOSS_NOTE.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BossNoteProto")]
    public class BossNoteProto : global::ProtoBuf.IExtensible
    {
        public BossNoteProto() {}
        
        /// <summary>
        /// The class defines no set of allowed codes: any integer is stored and sent as it is, and
        /// a negative one takes ten bytes.
        /// </summary>
        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _bossInstId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"bossInstId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bossInstId
        {
            get { return _bossInstId; }
            set { _bossInstId = value; }
        }
        private int _playerId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"playerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }
        /// <summary>
        /// This required string goes under key 0x22 and is written as UTF-8 with a length prefix.
        /// </summary>
        private string _playerName;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"playerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string playerName
        {
            get { return _playerName; }
            set { _playerName = value; }
        }
        /// <summary>
        /// damage and remainHp are 64-bit, so a value such as 3000000000, beyond int range, fits;
        /// that value takes five varint bytes.
        /// </summary>
        private long _damage;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long damage
        {
            get { return _damage; }
            set { _damage = value; }
        }
        private long _remainHp;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"remainHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long remainHp
        {
            get { return _remainHp; }
            set { _remainHp = value; }
        }
        /// <summary>
        /// This member is optional under tag 7 and is null when the sender omitted it, in which
        /// case only the scalar fields above describe the boss.
        /// </summary>
        private BossProto _bossInfo;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"bossInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BossProto bossInfo
        {
            get { return _bossInfo; }
            set { _bossInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
