/*
 * Declares the protobuf-net message for one defence card: eight int fields at tags 1 to 8, each
 * marked required and encoded as a plain varint. The properties wrap their backing fields with no
 * validation. An extension slot keeps any tags this class does not declare, so a sender's extra
 * fields survive a read and a rewrite.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// A defence card of a PvP opponent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PvPCardInfoProto")]
    public class PvPCardInfoProto : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net uses this to create instances when reading; every field starts at 0.
        /// </summary>
        public PvPCardInfoProto() {}
        
        /// <summary>
        /// IsRequired makes protobuf-net write this field even at 0, so an id of 0 still costs two
        /// bytes: key 0x08 and value 0x00.
        /// </summary>
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _awakeTime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"awakeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int awakeTime
        {
            get { return _awakeTime; }
            set { _awakeTime = value; }
        }
        /// <summary>
        /// The five train fields at tags 4 to 8 share one encoding; a value of 300 is written after
        /// its key as the two bytes 0xAC 0x02.
        /// </summary>
        private int _HPTrain;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"HPTrain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HPTrain
        {
            get { return _HPTrain; }
            set { _HPTrain = value; }
        }
        private int _ATKTrain;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"ATKTrain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ATKTrain
        {
            get { return _ATKTrain; }
            set { _ATKTrain = value; }
        }
        private int _DEFTrain;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"DEFTrain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DEFTrain
        {
            get { return _DEFTrain; }
            set { _DEFTrain = value; }
        }
        private int _MIGTrain;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"MIGTrain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MIGTrain
        {
            get { return _MIGTrain; }
            set { _MIGTrain = value; }
        }
        private int _AGITrain;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"AGITrain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int AGITrain
        {
            get { return _AGITrain; }
            set { _AGITrain = value; }
        }
        /// <summary>
        /// Extensible.GetExtensionObject creates this lazily, and only when createIfMissing is
        /// true; it stays null for messages that carried no unknown tags.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
