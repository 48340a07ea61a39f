/*
 * Holds a list of hegemony opponents as repeated field 1 of HegemonyOpponentProto messages. A
 * change to this class alters both the standalone message and the nested opponent field of the
 * status message.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_EVENT_HEGEMONY_OPPONENT_LIST. Part of HegemonyEventStatusProto.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HegemonyOpponentListProto")]
    public class HegemonyOpponentListProto : global::ProtoBuf.IExtensible
    {
        public HegemonyOpponentListProto() {}
        
        /// <summary>
        /// The list starts empty and is never null. An empty list writes no bytes, so an empty
        /// opponent message encodes to zero length.
        /// </summary>
        private readonly global::System.Collections.Generic.List<HegemonyOpponentProto> _list = new global::System.Collections.Generic.List<HegemonyOpponentProto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<HegemonyOpponentProto> list
        {
            get { return _list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
