/*
 * Records the hero level and a list of card id and level pairs as a protobuf-net message. The hero
 * level is required, and the card list is a repeated IntIntProto field.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// Hero level and card levels at the start of a battle.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LevelStatusProto")]
    public class LevelStatusProto : global::ProtoBuf.IExtensible
    {
        public LevelStatusProto() {}
        
        /// <summary>
        /// Required int at tag 1, written even when 0.
        /// </summary>
        private int _heroLevel;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"heroLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int heroLevel
        {
            get { return _heroLevel; }
            set { _heroLevel = value; }
        }
        // Pairs of card instance ID and level.
        private readonly List<IntIntProto> _cardLevels = new List<IntIntProto>();
        /// <summary>
        /// Each pair is written as its own length-prefixed IntIntProto under tag 2; the list is
        /// readonly, never null, and keeps wire order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"cardLevels", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<IntIntProto> cardLevels
        {
            get { return _cardLevels; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
