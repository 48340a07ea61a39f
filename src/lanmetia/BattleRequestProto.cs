/*
 * Wraps a finished battle's outcome: a required winner value, the ordered list of
 * BattleActionProto entries and an optional BattleCheckProto. Callers set winner and checkInfo
 * through setters, but they append actions to the existing list because that list has no setter.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Part of DailyStageAttackCompleteRequestProto, PvPAttackCompleteRequestProto,
    /// PveBattleRequestProto.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BattleRequestProto")]
    public class BattleRequestProto : global::ProtoBuf.IExtensible
    {
        public BattleRequestProto() {}
        
        private int _winner;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"winner", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int winner
        {
            get { return _winner; }
            set { _winner = value; }
        }
        /// <summary>
        /// Decoding appends actions in wire order, and an empty list adds no bytes to the output.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BattleActionProto> _action = new global::System.Collections.Generic.List<BattleActionProto>();
        [global::ProtoBuf.ProtoMember(2, Name = @"action", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BattleActionProto> action
        {
            get { return _action; }
        }
        /// <summary>
        /// This nested message is optional: left null, it is omitted from the output, and when the
        /// input lacks tag 3 it stays null after decoding, so readers must check it before use.
        /// </summary>
        private BattleCheckProto _checkInfo;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"checkInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BattleCheckProto checkInfo
        {
            get { return _checkInfo; }
            set { _checkInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
