#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Part of BossAttackResultProto, DailyStageAttackCompleteResultProto,
    /// PvPAttackCompleteResultProto, PveBattleResultProto.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CardsLevelUpProto")]
    public class CardsLevelUpProto : global::ProtoBuf.IExtensible
    {
        public CardsLevelUpProto() {}
        
        /// <summary>
        /// The list exists from construction and has no setter, so protobuf-net appends decoded
        /// entries and callers use Add. Each entry is its own block under key 0A, and an empty list
        /// writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CardLevelUpProto> _cards = new global::System.Collections.Generic.List<CardLevelUpProto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"cards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CardLevelUpProto> cards
        {
            get { return _cards; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
