/*
 * Describes one formation as a required numeric id and an optional VariableValuesProto of slot
 * cards. The same class is nested inside other messages and also sent alone. The extension slot
 * keeps unread fields, so a decoded copy can be written back whole.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_FORMATION_INFO. Part of CardChangeFormationRequestProto, FormationsProto.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FormationProto")]
    public class FormationProto : global::ProtoBuf.IExtensible
    {
        public FormationProto() {}
        
        private int _formationId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"formationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int formationId
        {
            get { return _formationId; }
            set { _formationId = value; }
        }
        private VariableValuesProto _slotCards;
        /// <summary>
        /// The field is optional: when no slot data is sent it stays null, so code reading the slot
        /// cards must check it before going into it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"slotCards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public VariableValuesProto slotCards
        {
            get { return _slotCards; }
            set { _slotCards = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
