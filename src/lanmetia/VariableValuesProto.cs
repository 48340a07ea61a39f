/*
 * Wraps a repeated list of VariableValueProto entries so that a set of key-value pairs can travel
 * as one message.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// A list of key-value pairs.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"VariableValuesProto")]
    public class VariableValuesProto : global::ProtoBuf.IExtensible
    {
        public VariableValuesProto() {}
        
        private readonly List<VariableValueProto> _values = new List<VariableValueProto>();
        /// <summary>
        /// Entries keep their order and duplicates are not merged, so two entries with id 5 both
        /// survive a round trip. Looking an entry up by id is left to callers, and the list is
        /// never null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"values", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<VariableValueProto> values
        {
            get { return _values; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
