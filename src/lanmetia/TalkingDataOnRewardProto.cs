/*
 * Records a virtual-currency reward for analytics as a required int amount and a required reason
 * string.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Analytics: a reward of virtual currency.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TalkingDataOnRewardProto")]
    public class TalkingDataOnRewardProto : global::ProtoBuf.IExtensible
    {
        public TalkingDataOnRewardProto() {}
        
        private int _amount;
        /// <summary>
        /// The amount is a tag 1 varint. A negative amount serializes fine but costs ten bytes,
        /// because TwosComplement does not zigzag-encode.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
        private string _reason;
        /// <summary>
        /// protobuf-net writes this tag 2 string after the amount, although readers accept fields
        /// in either order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string reason
        {
            get { return _reason; }
            set { _reason = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
