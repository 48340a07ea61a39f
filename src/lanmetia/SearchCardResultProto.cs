/*
 * Holds one page of a market search reply: two required page counters under tags 1 and 2 and a
 * repeated list of stall messages under tag 3. The stall list is created with the object and has
 * no setter, so the deserializer adds entries into it and callers fill or read it in place.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// One page of market search results.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SearchCardResultProto")]
    public class SearchCardResultProto : global::ProtoBuf.IExtensible
    {
        public SearchCardResultProto() {}
        
        private int _currentPageNum;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"currentPageNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int currentPageNum
        {
            get { return _currentPageNum; }
            set { _currentPageNum = value; }
        }
        private int _totalPageNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"totalPageNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int totalPageNum
        {
            get { return _totalPageNum; }
            set { _totalPageNum = value; }
        }
        private readonly List<SearchCardStallProto> _stalls = new List<SearchCardStallProto>();
        /// <summary>
        /// Not marked required: an empty list writes nothing to the wire, and reading a reply with
        /// no stalls leaves the list empty rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"stalls", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SearchCardStallProto> stalls
        {
            get { return _stalls; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
