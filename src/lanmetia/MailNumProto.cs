/*
 * Holds four mail counts, a total and three unread figures, as required int fields under tags 1 to
 * 4.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Mail counts.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MailNumProto")]
    public class MailNumProto : global::ProtoBuf.IExtensible
    {
        public MailNumProto() {}
        
        /// <summary>
        /// Written even when 0 because of IsRequired.
        /// </summary>
        private int _totalNum;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"totalNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int totalNum
        {
            get { return _totalNum; }
            set { _totalNum = value; }
        }
        /// <summary>
        /// The class does not check that unreadNum is at most totalNum; each count is sent as its
        /// own value.
        /// </summary>
        private int _unreadNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"unreadNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int unreadNum
        {
            get { return _unreadNum; }
            set { _unreadNum = value; }
        }
        /// <summary>
        /// The class does not check that unreadSystemNum plus unreadUserNum equals unreadNum, so
        /// for example 3 and 2 may come with an unreadNum other than 5.
        /// </summary>
        private int _unreadSystemNum;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"unreadSystemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int unreadSystemNum
        {
            get { return _unreadSystemNum; }
            set { _unreadSystemNum = value; }
        }
        /// <summary>
        /// Like the other counts, a negative value is accepted and takes ten bytes under
        /// TwosComplement.
        /// </summary>
        private int _unreadUserNum;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"unreadUserNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int unreadUserNum
        {
            get { return _unreadUserNum; }
            set { _unreadUserNum = value; }
        }
        /// <summary>
        /// Keeps unknown fields so they survive re-serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
