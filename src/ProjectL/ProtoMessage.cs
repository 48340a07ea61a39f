using System.IO;

namespace ProjectL {
    /// <summary>
    /// One message on the game connection: its type id and its protobuf body. A received message
    /// with an empty body has a null Data.
    /// </summary>
    public class ProtoMessage {
        public int Type { get; private set; }
        public MemoryStream Data { get; private set; }

        public ProtoMessage(int type, MemoryStream data) {
            Type = type;
            Data = data;
        }
    }
}
