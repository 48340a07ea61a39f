/*
 * Describes one attack on a boss as five required integers under tags 1 to 5, naming the battle
 * and attack types, the boss instance, the formation and an item to use. Every member is a plain
 * settable field, so the caller fills all five before serializing, and any member left unset goes
 * out as zero.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Sent as C2S_BOSS_ATTACK_REQUEST.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BossAttackRequestProto")]
    public class BossAttackRequestProto : global::ProtoBuf.IExtensible
    {
        public BossAttackRequestProto() {}
        
        private int _battleType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"battleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int battleType
        {
            get { return _battleType; }
            set { _battleType = value; }
        }
        private int _attackType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"attackType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int attackType
        {
            get { return _attackType; }
            set { _attackType = value; }
        }
        private int _bossInstId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"bossInstId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bossInstId
        {
            get { return _bossInstId; }
            set { _bossInstId = value; }
        }
        private int _formationId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"formationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int formationId
        {
            get { return _formationId; }
            set { _formationId = value; }
        }
        /// <summary>
        /// This member has no optional form, so not using an item still has to be expressed as some
        /// integer, and zero is what an untouched instance sends.
        /// </summary>
        private int _useItemId;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"useItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int useItemId
        {
            get { return _useItemId; }
            set { _useItemId = value; }
        }
        /// <summary>
        /// Keeps unknown tags from a decoded message so that re-serializing this object writes them
        /// back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
