/*
 * Describes a custom analytics event as a required action ID string plus any number of name-value
 * pairs, each a StringStringProto under tag 2.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// Analytics: a custom event with its parameters.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TalkingDataOnEventProto")]
    public class TalkingDataOnEventProto : global::ProtoBuf.IExtensible
    {
        public TalkingDataOnEventProto() {}
        
        private string _actionId;
        /// <summary>
        /// actionId is tag 1, and protobuf-net writes it before the parameters because it orders
        /// output by tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"actionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string actionId
        {
            get { return _actionId; }
            set { _actionId = value; }
        }
        /// <summary>
        /// Pairs go out in list order and duplicates are kept. Nothing here merges two entries with
        /// the same stringValue1, so a consumer building a map must choose which entry wins.
        /// </summary>
        private readonly List<StringStringProto> _parameters = new List<StringStringProto>();
        [global::ProtoBuf.ProtoMember(2, Name = @"parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<StringStringProto> parameters
        {
            get { return _parameters; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
