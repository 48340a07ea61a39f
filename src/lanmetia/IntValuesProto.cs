/*
 * Wraps a list of ints as a single repeated protobuf-net field under tag 1.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// A list of ints.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IntValuesProto")]
    public class IntValuesProto : global::ProtoBuf.IExtensible
    {
        public IntValuesProto() {}
        
        /// <summary>
        /// Readonly with no setter: protobuf-net adds decoded values to this existing list, which
        /// is never null, and an empty list writes nothing. Without IsPacked each element gets its
        /// own tag, so three values become three tag-value pairs.
        /// </summary>
        private readonly List<int> _values = new List<int>();
        [global::ProtoBuf.ProtoMember(1, Name = @"values", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> values
        {
            get { return _values; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
