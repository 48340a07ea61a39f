/*
 * Reports a card instance's level and experience as three required ints, all written even when
 * zero. Unlike CardLevelUpProto, it carries only the current values and not the previous ones.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_CARD_LEVEL_EXPERIENCE_CHANGE.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CardLevelExperienceProto")]
    public class CardLevelExperienceProto : global::ProtoBuf.IExtensible
    {
        public CardLevelExperienceProto() {}
        
        private int _cardInstId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"cardInstId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cardInstId
        {
            get { return _cardInstId; }
            set { _cardInstId = value; }
        }
        private int _level;
        /// <summary>
        /// level and experience are independent ints. Nothing here ties the experience value to the
        /// level or sets bounds on it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _experience;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"experience", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int experience
        {
            get { return _experience; }
            set { _experience = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
