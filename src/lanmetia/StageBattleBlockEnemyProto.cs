/*
 * Wraps a list of enemy entries under tag 1, so that StageBlockProto (tag 5) and
 * StageReviveResultProto (tag 4) can each carry a whole enemy group as a single optional field.
 * The list is created with the object and filled in place by the deserializer, so a wrapper that
 * was sent with no enemies still gives an empty list.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using System.Collections.Generic;

namespace lanmetia
{

    /// <summary>
    /// The enemies of a stage block.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StageBattleBlockEnemyProto")]
    public class StageBattleBlockEnemyProto : global::ProtoBuf.IExtensible
    {
        public StageBattleBlockEnemyProto() {}
        
        private readonly List<StageBattleEnemyProto> _enemies = new List<StageBattleEnemyProto>();
        [global::ProtoBuf.ProtoMember(1, Name = @"enemies", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<StageBattleEnemyProto> enemies
        {
            get { return _enemies; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
