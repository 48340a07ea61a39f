/*
 * Groups a battle check's data for BattleRequestProto: one required level plus three repeated
 * members, which are a list of BattleCheckWeaponInfoProto, a list of plain integers and a list of
 * BattleCheckCardInfoProto. Each list is created with the object and exposed without a setter, so
 * callers fill it with Add, and protobuf-net appends decoded items into the same instance.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Part of BattleRequestProto.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BattleCheckProto")]
    public class BattleCheckProto : global::ProtoBuf.IExtensible
    {
        public BattleCheckProto() {}
        
        private int _level;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// Each weapon entry goes out as a separate length-prefixed record under key 0x12, written
        /// in the order the entries have in this list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BattleCheckWeaponInfoProto> _myWeapons = new global::System.Collections.Generic.List<BattleCheckWeaponInfoProto>();
        [global::ProtoBuf.ProtoMember(2, Name = @"myWeapons", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BattleCheckWeaponInfoProto> myWeapons
        {
            get { return _myWeapons; }
        }
        /// <summary>
        /// The list is not packed, so every element carries its own key: the values 5 and 7 are
        /// written as 18 05 18 07, and an empty list writes nothing at all.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _propertyValues = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name = @"propertyValues", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> propertyValues
        {
            get { return _propertyValues; }
        }
        private readonly global::System.Collections.Generic.List<BattleCheckCardInfoProto> _myCards = new global::System.Collections.Generic.List<BattleCheckCardInfoProto>();
        [global::ProtoBuf.ProtoMember(4, Name = @"myCards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BattleCheckCardInfoProto> myCards
        {
            get { return _myCards; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
