/*
 * Declares the protobuf-net message for a stage battle outcome: three required ints at tags 1 to 3
 * and three optional nested messages, the battle record at tag 4 and two sets of current HP values
 * at tags 5 and 6. The scalars are always on the wire, while each nested message is written only
 * when it is not null. Unknown tags are kept in the extension slot.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Result of a stage battle sent by the client.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PveBattleRequestProto")]
    public class PveBattleRequestProto : global::ProtoBuf.IExtensible
    {
        public PveBattleRequestProto() {}
        
        private int _stageId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"stageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stageId
        {
            get { return _stageId; }
            set { _stageId = value; }
        }
        private int _blockIndex;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"blockIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int blockIndex
        {
            get { return _blockIndex; }
            set { _blockIndex = value; }
        }
        /// <summary>
        /// The value is stored as given; nothing here checks energy against any range.
        /// </summary>
        private int _energy;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int energy
        {
            get { return _energy; }
            set { _energy = value; }
        }
        /// <summary>
        /// Optional: left off the wire when null, and null after reading if tag 4 was absent.
        /// </summary>
        private BattleRequestProto _battleRequest;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"battleRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BattleRequestProto battleRequest
        {
            get { return _battleRequest; }
            set { _battleRequest = value; }
        }
        /// <summary>
        /// cardCurHps and enemyCurHps share the type VariableValuesProto and differ only by tag, 5
        /// and 6, so swapping the tags would swap the two sides on read.
        /// </summary>
        private VariableValuesProto _cardCurHps;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"cardCurHps", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public VariableValuesProto cardCurHps
        {
            get { return _cardCurHps; }
            set { _cardCurHps = value; }
        }
        private VariableValuesProto _enemyCurHps;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"enemyCurHps", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public VariableValuesProto enemyCurHps
        {
            get { return _enemyCurHps; }
            set { _enemyCurHps = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
