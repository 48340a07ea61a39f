/*
 * Describes one entry of a battle's action list as a protobuf-net contract of three 32-bit
 * integers under tags 1 to 3, and BattleRequestProto collects these in its action list.
 * Serialization matches members by tag number rather than by member name, so the tags must agree
 * with the peer's schema.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Part of BattleRequestProto.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BattleActionProto")]
    public class BattleActionProto : global::ProtoBuf.IExtensible
    {
        public BattleActionProto() {}
        
        private int _actionId;
        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it is zero, so a fresh instance
        /// still serializes to the six bytes 08 00 10 00 18 00, one key byte and one value byte per
        /// member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"actionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int actionId
        {
            get { return _actionId; }
            set { _actionId = value; }
        }
        private int _type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _target;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"target", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int target
        {
            get { return _target; }
            set { _target = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
