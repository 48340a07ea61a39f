/*
 * Reports a finished battle as four required ints and an optional nested BattleRequestProto. The
 * field numbers differ from PvPAttackRequestProto for the same names: here formationId is 3 and
 * opponentIndex is 4, the reverse of that class. Bytes of one message decoded as the other would
 * therefore swap those two values.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Result of a PvP (or hegemony) battle sent by the client.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PvPAttackCompleteRequestProto")]
    public class PvPAttackCompleteRequestProto : global::ProtoBuf.IExtensible
    {
        public PvPAttackCompleteRequestProto() {}
        
        private int _battleType;
        /// <summary>
        /// Written even at 0, so an encoded report always carries field 1.
        /// </summary>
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
        private int _formationId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"formationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int formationId
        {
            get { return _formationId; }
            set { _formationId = value; }
        }
        private int _opponentIndex;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"opponentIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int opponentIndex
        {
            get { return _opponentIndex; }
            set { _opponentIndex = value; }
        }
        private BattleRequestProto _battleRequest;
        /// <summary>
        /// This nested message is optional. Left null, field 5 is not written; when set, it is
        /// encoded as a length-prefixed submessage with the tag 0x2A.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"battleRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BattleRequestProto battleRequest
        {
            get { return _battleRequest; }
            set { _battleRequest = value; }
        }
        /// <summary>
        /// Keeps unknown fields so that a decoded report re-encodes with them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
