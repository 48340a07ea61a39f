/*
 * Reports a level change as two required ints, treasureRank under tag 1 and newLevel under tag 2.
 * The previous level is not sent.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// New treasure hunter level.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TreasureHunterLevelChangeProto")]
    public class TreasureHunterLevelChangeProto : global::ProtoBuf.IExtensible
    {
        public TreasureHunterLevelChangeProto() {}
        
        private int _treasureRank;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"treasureRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int treasureRank
        {
            get { return _treasureRank; }
            set { _treasureRank = value; }
        }
        private int _newLevel;
        /// <summary>
        /// Only the new value travels, so a receiver works out the change itself. For example,
        /// holding level 4 and receiving 6 means a rise of 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"newLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int newLevel
        {
            get { return _newLevel; }
            set { _newLevel = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
