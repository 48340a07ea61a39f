/*
 * Snapshots the stage the player is in: seven required ints (stage, stage type, formation, current
 * block index, energy, gold box count and enemyAttributeX), then a repeated list of brief blocks
 * and an optional curHps values message. All seven ints are always written. The block list is
 * never null, and curHps is null whenever the sender left it out.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// The stage the player is in.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StageStateBriefProto")]
    public class StageStateBriefProto : global::ProtoBuf.IExtensible
    {
        public StageStateBriefProto() {}
        
        private int _stageId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"stageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stageId
        {
            get { return _stageId; }
            set { _stageId = value; }
        }
        // ACTIVITY_TYPE
        private int _stageType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"stageType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stageType
        {
            get { return _stageType; }
            set { _stageType = value; }
        }
        private int _formationId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"formationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int formationId
        {
            get { return _formationId; }
            set { _formationId = value; }
        }
        private int _currentBlockIndex;
        /// <summary>
        /// A bare int; nothing here checks it against the blocks list, so a value with no matching
        /// entry passes through unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"currentBlockIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int currentBlockIndex
        {
            get { return _currentBlockIndex; }
            set { _currentBlockIndex = value; }
        }
        private int _energy;
        /// <summary>
        /// Required, so an energy of 0 is sent explicitly; a negative value would take ten bytes on
        /// the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int energy
        {
            get { return _energy; }
            set { _energy = value; }
        }
        private int _goldBoxNum;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"goldBoxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int goldBoxNum
        {
            get { return _goldBoxNum; }
            set { _goldBoxNum = value; }
        }
        private int _enemyAttributeX;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"enemyAttributeX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int enemyAttributeX
        {
            get { return _enemyAttributeX; }
            set { _enemyAttributeX = value; }
        }
        private readonly List<StageBlockBriefProto> _blocks = new List<StageBlockBriefProto>();
        /// <summary>
        /// Each brief block is a separate length-prefixed entry under tag 8, kept in the sender's
        /// order. Merging a second message into the same instance appends to this list instead of
        /// replacing it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name = @"blocks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<StageBlockBriefProto> blocks
        {
            get { return _blocks; }
        }
        private VariableValuesProto _curHps;
        /// <summary>
        /// Same values type as StageReviveResultProto.enemyHps. Null here means the field was not
        /// sent, not that it holds no values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"curHps", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public VariableValuesProto curHps
        {
            get { return _curHps; }
            set { _curHps = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
