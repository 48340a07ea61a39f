/*
 * Describes another player met on a stage block: id, name, level, icon, helpType and helpValue.
 * All six fields are required and written under tags 1 to 6. It reaches the client as the optional
 * playerInfo field of StageBlockProto, so it exists only on blocks whose sender filled that field.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Another player met in a stage block.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StageBlockPlayerProto")]
    public class StageBlockPlayerProto : global::ProtoBuf.IExtensible
    {
        public StageBlockPlayerProto() {}
        
        private int _playerId;
        /// <summary>
        /// Plain varint: a playerId of 300 takes two bytes, while a negative id would take ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"playerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }
        private string _playerName;
        /// <summary>
        /// The only reference field; it stays null until it is assigned or read, because the
        /// constructor sets nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"playerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string playerName
        {
            get { return _playerName; }
            set { _playerName = value; }
        }
        private int _playerLevel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"playerLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int playerLevel
        {
            get { return _playerLevel; }
            set { _playerLevel = value; }
        }
        private int _playerIcon;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"playerIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int playerIcon
        {
            get { return _playerIcon; }
            set { _playerIcon = value; }
        }
        private int _helpType;
        /// <summary>
        /// helpType and helpValue travel as two independent ints. Nothing in this class checks that
        /// a value fits its type, so any pairing the sender writes reaches the reader unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"helpType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int helpType
        {
            get { return _helpType; }
            set { _helpType = value; }
        }
        private int _helpValue;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"helpValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int helpValue
        {
            get { return _helpValue; }
            set { _helpValue = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
