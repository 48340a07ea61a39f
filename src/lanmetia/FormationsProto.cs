/*
 * Groups a character's formations with the id of the one used last: lastUsedFormationId is
 * required varint field 1, and field 2 repeats FormationProto messages. Nothing here ties
 * lastUsedFormationId to an entry in the list. Matching it against formations[i].formationId is
 * left to the code that reads the message.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Part of EnterGameCharProto.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FormationsProto")]
    public class FormationsProto : global::ProtoBuf.IExtensible
    {
        public FormationsProto() {}
        
        private int _lastUsedFormationId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"lastUsedFormationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lastUsedFormationId
        {
            get { return _lastUsedFormationId; }
            set { _lastUsedFormationId = value; }
        }
        /// <summary>
        /// The list is get-only and created up front, so it is never null. protobuf-net appends
        /// each decoded element to it, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FormationProto> _formations = new global::System.Collections.Generic.List<FormationProto>();
        [global::ProtoBuf.ProtoMember(2, Name = @"formations", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FormationProto> formations
        {
            get { return _formations; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
