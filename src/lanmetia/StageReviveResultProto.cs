/*
 * Carries the reply to a revive in a stage battle: a required revive flag, block index and 64-bit
 * seed, followed by optional enemy data, an eliteAPct list and an enemyHps values message. The
 * first three fields are always written. enemy and enemyHps are null when left out, and eliteAPct
 * is empty rather than null.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// Server reply to a revive in a stage battle.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StageReviveResultProto")]
    public class StageReviveResultProto : global::ProtoBuf.IExtensible
    {
        public StageReviveResultProto() {}
        
        private bool _revive;
        /// <summary>
        /// A bool travels as a one-byte varint, 0 for false and 1 for true, and is written even
        /// when it is false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"revive", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool revive
        {
            get { return _revive; }
            set { _revive = value; }
        }
        private int _index;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        private long _seed;
        /// <summary>
        /// Unlike StageBlockProto.seed, this seed is required, so a seed of 0 is still written and
        /// reaches the reader.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"seed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long seed
        {
            get { return _seed; }
            set { _seed = value; }
        }
        private StageBattleBlockEnemyProto _enemy;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"enemy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public StageBattleBlockEnemyProto enemy
        {
            get { return _enemy; }
            set { _enemy = value; }
        }
        private readonly List<int> _eliteAPct = new List<int>();
        /// <summary>
        /// Same element type and encoding as StageBlockProto.eliteAPct, though under tag 5 here
        /// instead of 11.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"eliteAPct", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> eliteAPct
        {
            get { return _eliteAPct; }
        }
        private VariableValuesProto _enemyHps;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"enemyHps", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public VariableValuesProto enemyHps
        {
            get { return _enemyHps; }
            set { _enemyHps = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
