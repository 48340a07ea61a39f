/*
 * Carries a treasure level ranking as a required rankType int and the ranked rows, a repeated
 * TreasureTotalLevelRankInfoProto field under tag 2.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// The treasure level ranking.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TreasureTotalLevelRankListProto")]
    public class TreasureTotalLevelRankListProto : global::ProtoBuf.IExtensible
    {
        public TreasureTotalLevelRankListProto() {}
        
        private int _rankType;
        /// <summary>
        /// rankType is sent alongside the rows, and this class does not use it to filter or sort
        /// them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"rankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rankType
        {
            get { return _rankType; }
            set { _rankType = value; }
        }
        private readonly List<TreasureTotalLevelRankInfoProto> _list = new List<TreasureTotalLevelRankInfoProto>();
        /// <summary>
        /// Rows keep the order in which they were added or read. protobuf preserves repeated order,
        /// and nothing here sorts by rank. Reading into an instance that already has rows appends
        /// to them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<TreasureTotalLevelRankInfoProto> list
        {
            get { return _list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
