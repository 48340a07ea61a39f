/*
 * Declares the protobuf-net message for a raid boss kill ranking: a required rankType at tag 1 and
 * the rows as repeated nested RaidbossKillRankInfoProto messages at tag 2.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// The raid boss kill ranking.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RaidbossKillRankListProto")]
    public class RaidbossKillRankListProto : global::ProtoBuf.IExtensible
    {
        public RaidbossKillRankListProto() {}
        
        /// <summary>
        /// Required, so it is written even at 0.
        /// </summary>
        private int _rankType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"rankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rankType
        {
            get { return _rankType; }
            set { _rankType = value; }
        }
        /// <summary>
        /// Rows keep wire order and nothing here sorts them by rank; the list starts empty and
        /// reading appends each row under key 0x12.
        /// </summary>
        private readonly List<RaidbossKillRankInfoProto> _list = new List<RaidbossKillRankInfoProto>();
        [global::ProtoBuf.ProtoMember(2, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<RaidbossKillRankInfoProto> list
        {
            get { return _list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
