/*
 * Lists every total-recharge reward step as repeated RechargeItemStaticInfoProto records under tag
 * 1 of a protobuf-net message.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// All total-recharge reward steps.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RechargeStaticInfoProto")]
    public class RechargeStaticInfoProto : global::ProtoBuf.IExtensible
    {
        public RechargeStaticInfoProto() {}
        
        /// <summary>
        /// Steps come in wire order; nothing in this class sorts them by requireRechargeNum, so
        /// readers that need ascending steps must sort them themselves.
        /// </summary>
        private readonly List<RechargeItemStaticInfoProto> _items = new List<RechargeItemStaticInfoProto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<RechargeItemStaticInfoProto> items
        {
            get { return _items; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
