/*
 * Describes one slot as seven required protobuf-net fields: an index, a bought flag, a currency
 * code and price, and three ints named type, id and num. Because every field is required, each one
 * is written on encoding even when it holds 0 or false, so a decoded slot never relies on defaults
 * filled in for missing fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// One slot of the mystery store.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MysteryStoreItemProto")]
    public class MysteryStoreItemProto : global::ProtoBuf.IExtensible
    {
        public MysteryStoreItemProto() {}
        
        private int _index;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        private bool _bought;
        /// <summary>
        /// A bool in Default format is a varint of 0 or 1, so field 2 always takes two bytes: the
        /// tag 0x10, then the value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"bought", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bought
        {
            get { return _bought; }
            set { _bought = value; }
        }
        private int _currency;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"currency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int currency
        {
            get { return _currency; }
            set { _currency = value; }
        }
        private int _price;
        /// <summary>
        /// price is a 32-bit int in TwosComplement format, so a value such as 150 takes two varint
        /// bytes (0x96 0x01), and a negative one takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int price
        {
            get { return _price; }
            set { _price = value; }
        }
        private int _type;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _id;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _num;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        /// <summary>
        /// Stores fields this contract does not declare and keeps them across re-encoding.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
