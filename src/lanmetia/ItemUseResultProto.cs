/*
 * Carries the reply to using an item: a required success flag and an optional IntIntProto with
 * usage details.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Reply to using an item.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ItemUseResultProto")]
    public class ItemUseResultProto : global::ProtoBuf.IExtensible
    {
        public ItemUseResultProto() {}
        
        /// <summary>
        /// A bool written as varint 0 or 1; IsRequired keeps a false result on the wire.
        /// </summary>
        private bool _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Optional embedded IntIntProto: null when tag 2 is absent, and nothing is written when it
        /// is null. The meaning of its two ints is set by the sender.
        /// </summary>
        private IntIntProto _useInfo;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"useInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public IntIntProto useInfo
        {
            get { return _useInfo; }
            set { _useInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
