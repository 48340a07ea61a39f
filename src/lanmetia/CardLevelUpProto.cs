/*
 * Records one card's level change: the instance id plus the level and experience before and after,
 * all as required ints, inside CardsLevelUpProto. The before and after pairs let a receiver work
 * out the gain; for example, oldLevel 3 and newLevel 5 means two levels gained.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Part of CardsLevelUpProto.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CardLevelUpProto")]
    public class CardLevelUpProto : global::ProtoBuf.IExtensible
    {
        public CardLevelUpProto() {}
        
        private int _cardInstId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"cardInstId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cardInstId
        {
            get { return _cardInstId; }
            set { _cardInstId = value; }
        }
        private int _oldLevel;
        /// <summary>
        /// oldLevel and oldExp form the state before the change. They are plain ints, and nothing
        /// checks that they are lower than or different from the new pair.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"oldLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int oldLevel
        {
            get { return _oldLevel; }
            set { _oldLevel = value; }
        }
        private int _oldExp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"oldExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int oldExp
        {
            get { return _oldExp; }
            set { _oldExp = value; }
        }
        private int _newLevel;
        /// <summary>
        /// newLevel and newExp form the state after the change. No ordering against the old pair is
        /// enforced, so a zero or negative difference can be represented.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"newLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int newLevel
        {
            get { return _newLevel; }
            set { _newLevel = value; }
        }
        private int _newExp;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"newExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int newExp
        {
            get { return _newExp; }
            set { _newExp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
