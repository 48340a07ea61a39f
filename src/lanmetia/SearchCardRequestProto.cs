#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Market search for stalls offering a card.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SearchCardRequestProto")]
    public class SearchCardRequestProto : global::ProtoBuf.IExtensible
    {
        public SearchCardRequestProto() {}
        
        private int _requestType;
        /// <summary>
        /// Plain varint encoding: a value of 300 takes two bytes, while any negative value takes
        /// ten. No range check is made here, so zero or negative page numbers and page sizes reach
        /// the wire unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"requestType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int requestType
        {
            get { return _requestType; }
            set { _requestType = value; }
        }
        private int _cardId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"cardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cardId
        {
            get { return _cardId; }
            set { _cardId = value; }
        }
        private int _pageNum;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"pageNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pageNum
        {
            get { return _pageNum; }
            set { _pageNum = value; }
        }
        private int _numEachPage;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"numEachPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int numEachPage
        {
            get { return _numEachPage; }
            set { _numEachPage = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
