/*
 * Carries the treasure hunt state for choosing a stage: a required hunter level, three repeated
 * int lists and a list of TreasureStageBriefInfoProto stages. Nothing here ties the three int
 * lists together or checks that their lengths match, so any pairing by index is left to the code
 * that fills and reads them. Every list starts empty, is never null and has no setter.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// The treasure hunt state and stages to choose from.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TreasureStageOptionProto")]
    public class TreasureStageOptionProto : global::ProtoBuf.IExtensible
    {
        public TreasureStageOptionProto() {}
        
        private int _hunterLevel;
        /// <summary>
        /// hunterLevel is the only scalar and the only required member, so it is written even when
        /// no stages are offered.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"hunterLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hunterLevel
        {
            get { return _hunterLevel; }
            set { _hunterLevel = value; }
        }
        private readonly List<int> _treasureLevel = new List<int>();
        /// <summary>
        /// Repeated ints without IsPacked are written as one tag and one varint per element, so [3,
        /// 5] becomes 0x10 0x03 0x10 0x05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"treasureLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> treasureLevel
        {
            get { return _treasureLevel; }
        }
        private readonly List<int> _pieceNum = new List<int>();
        /// <summary>
        /// Lists are read in wire order. Index i here lines up with index i of pieceMaxNum only if
        /// the sender added both in the same order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"pieceNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> pieceNum
        {
            get { return _pieceNum; }
        }
        private readonly List<int> _pieceMaxNum = new List<int>();
        /// <summary>
        /// No check keeps pieceNum entries at or below these caps, so 12 against a cap of 10
        /// serializes unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"pieceMaxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> pieceMaxNum
        {
            get { return _pieceMaxNum; }
        }
        private readonly List<TreasureStageBriefInfoProto> _stageList = new List<TreasureStageBriefInfoProto>();
        /// <summary>
        /// Tag 5 holds nested messages, each length-delimited. An empty list writes nothing, and a
        /// reader then gets an empty, non-null list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"stageList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<TreasureStageBriefInfoProto> stageList
        {
            get { return _stageList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
