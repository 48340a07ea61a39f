/*
 * Carries a single required count, rewardNum, under tag 1 as a protobuf-net message.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Number of invitation rewards waiting to be taken.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"InvitationNumProto")]
    public class InvitationNumProto : global::ProtoBuf.IExtensible
    {
        public InvitationNumProto() {}
        
        /// <summary>
        /// A plain int with no range check: a negative count deserializes without error and costs
        /// ten bytes on the wire.
        /// </summary>
        private int _rewardNum;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"rewardNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rewardNum
        {
            get { return _rewardNum; }
            set { _rewardNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
