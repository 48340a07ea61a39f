/*
 * Declares one record as a protobuf-net contract: an int ID, three int amounts and three strings,
 * under tags 1 to 7. Items, Heros and Equip are each kept as a single raw string. Nothing here
 * splits, parses or validates them, so any inner format is handled outside this class.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace m
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AwardConfig")]
    public class AwardConfig : global::ProtoBuf.IExtensible
    {
        public AwardConfig() {}
        
        private int _ID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _Experience;
        /// <summary>
        /// IsRequired makes protobuf-net write the member even when it holds its default. An
        /// Experience of 0 still appears as key 0x10 followed by 0x00 instead of being omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Experience", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Experience
        {
            get { return _Experience; }
            set { _Experience = value; }
        }
        private int _Gold;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Gold
        {
            get { return _Gold; }
            set { _Gold = value; }
        }
        private int _Crystal;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Crystal
        {
            get { return _Crystal; }
            set { _Crystal = value; }
        }
        private string _Items;
        /// <summary>
        /// Strings are length-delimited UTF-8. With key 0x2A (tag 5, wire type 2), the value "ab"
        /// is written as 0x2A 0x02 0x61 0x62.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Items
        {
            get { return _Items; }
            set { _Items = value; }
        }
        private string _Heros;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"Heros", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Heros
        {
            get { return _Heros; }
            set { _Heros = value; }
        }
        private string _Equip;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"Equip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Equip
        {
            get { return _Equip; }
            set { _Equip = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unknown tags read from input are parked in extensionObject, so they are written back out
        /// on the next serialize.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
