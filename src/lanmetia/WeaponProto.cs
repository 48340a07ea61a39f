/*
 * Describes one owned weapon by id, level, experience and whether it is equipped, encoded as four
 * required protobuf-net fields; WeaponsProto carries a list of these.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// A weapon of the player.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"WeaponProto")]
    public class WeaponProto : global::ProtoBuf.IExtensible
    {
        public WeaponProto() {}
        
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _lv;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lv
        {
            get { return _lv; }
            set { _lv = value; }
        }
        private int _exp;
        /// <summary>
        /// Experience is stored as a plain int beside the level; nothing in this type ties the two
        /// together or bounds either value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private bool _equipped;
        /// <summary>
        /// The bool at tag 4 is written as a one-byte varint, 0 or 1, and it is sent even when
        /// false because the field is required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"equipped", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool equipped
        {
            get { return _equipped; }
            set { _equipped = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
