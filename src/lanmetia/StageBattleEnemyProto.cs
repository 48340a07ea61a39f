/*
 * Describes one enemy card as four required ints, written as plain varints under tags 1 to 4:
 * slotId, cardId, level and awake. Entries arrive inside the enemies list of
 * StageBattleBlockEnemyProto. Nothing here ties slotId to the entry's position in that list.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// An enemy card in a stage block.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StageBattleEnemyProto")]
    public class StageBattleEnemyProto : global::ProtoBuf.IExtensible
    {
        public StageBattleEnemyProto() {}
        
        private int _slotId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"slotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int slotId
        {
            get { return _slotId; }
            set { _slotId = value; }
        }
        private int _cardId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"cardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cardId
        {
            get { return _cardId; }
            set { _cardId = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _awake;
        /// <summary>
        /// Every field here is required, so a level or awake value of 0 is still sent explicitly
        /// rather than left out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"awake", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int awake
        {
            get { return _awake; }
            set { _awake = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
