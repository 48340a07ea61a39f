/*
 * Wraps an ordered list of WordProto messages as one protobuf message with a single repeated
 * field.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// The story lines shown in a stage block.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StoryProto")]
    public class StoryProto : global::ProtoBuf.IExtensible
    {
        public StoryProto() {}
        
        /// <summary>
        /// Elements keep their wire order. Because there is no setter, readers and writers share
        /// this one list instance, and a merge appends to it.
        /// </summary>
        private readonly List<WordProto> _words = new List<WordProto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"words", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<WordProto> words
        {
            get { return _words; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
