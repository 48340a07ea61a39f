/*
 * Summarizes one selectable treasure stage as four required ints: a stage ID, a map ID, a race ID
 * and a specialEvent value. TreasureStageOptionProto.stageList holds these entries.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// A treasure stage to choose.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TreasureStageBriefInfoProto")]
    public class TreasureStageBriefInfoProto : global::ProtoBuf.IExtensible
    {
        public TreasureStageBriefInfoProto() {}
        
        private int _stageId;
        /// <summary>
        /// The IDs are plain ints with no range check. The class looks nothing up, so an unknown ID
        /// passes through unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"stageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stageId
        {
            get { return _stageId; }
            set { _stageId = value; }
        }
        private int _mapId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"mapId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mapId
        {
            get { return _mapId; }
            set { _mapId = value; }
        }
        private int _raceId;
        /// <summary>
        /// raceId matches the key type used by TreasureTreasureLevelPieceNumChangeProto, but
        /// nothing here links the two messages.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"raceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int raceId
        {
            get { return _raceId; }
            set { _raceId = value; }
        }
        private int _specialEvent;
        /// <summary>
        /// specialEvent has no defined set of values in this class. A 0 is written like any other
        /// value because the member is required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"specialEvent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int specialEvent
        {
            get { return _specialEvent; }
            set { _specialEvent = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
