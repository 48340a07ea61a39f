/*
 * Declares the protobuf-net message for the current PvP round: five required scalar fields at tags
 * 1 to 5 and a repeated list of opponent summaries at tag 6. The serializer goes through the
 * public properties, which store and return their backing fields with no checks. Unknown tags met
 * while reading are kept in the extension slot instead of being dropped.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// The current PvP round and its opponents.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PvPBriefProto")]
    public class PvPBriefProto : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net calls this parameterless constructor when reading; scalars start at 0 and
        /// the opponents list starts empty.
        /// </summary>
        public PvPBriefProto() {}
        
        private int _instId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"instId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int instId
        {
            get { return _instId; }
            set { _instId = value; }
        }
        /// <summary>
        /// Stored as a 64-bit varint under key (2 &lt;&lt; 3) | 0 = 0x10; a negative value takes
        /// ten bytes on the wire.
        /// </summary>
        private long _finishTime;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"finishTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long finishTime
        {
            get { return _finishTime; }
            set { _finishTime = value; }
        }
        /// <summary>
        /// The setter accepts any int; nothing here bounds it by opponents.Count.
        /// </summary>
        private int _currentIndex;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"currentIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int currentIndex
        {
            get { return _currentIndex; }
            set { _currentIndex = value; }
        }
        private int _pvpContNum;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"pvpContNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pvpContNum
        {
            get { return _pvpContNum; }
            set { _pvpContNum = value; }
        }
        private int _groupLevel;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"groupLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int groupLevel
        {
            get { return _groupLevel; }
            set { _groupLevel = value; }
        }
        /// <summary>
        /// The list has no setter, so reading appends decoded opponents to this same instance, and
        /// reading into an object that already holds opponents adds to them.
        /// </summary>
        private readonly List<PvPOpponentBriefProto> _opponents = new List<PvPOpponentBriefProto>();
        [global::ProtoBuf.ProtoMember(6, Name = @"opponents", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PvPOpponentBriefProto> opponents
        {
            get { return _opponents; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
