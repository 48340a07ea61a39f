/*
 * Pairs an optional BossProto, myBoss, with a repeated list of further BossProto entries, so the
 * same boss record type serves both the single slot and the list.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_LOGIN_BOSS, S2C_BOSS_BOSS_LIST_DETAIL.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BossListDetailProto")]
    public class BossListDetailProto : global::ProtoBuf.IExtensible
    {
        public BossListDetailProto() {}
        
        /// <summary>
        /// This member is null when tag 1 is absent, so an empty message decodes to a null myBoss
        /// and an empty bossList; check it for null before reading it.
        /// </summary>
        private BossProto _myBoss;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"myBoss", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BossProto myBoss
        {
            get { return _myBoss; }
            set { _myBoss = value; }
        }
        /// <summary>
        /// Decoded items are appended in wire order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BossProto> _bossList = new global::System.Collections.Generic.List<BossProto>();
        [global::ProtoBuf.ProtoMember(2, Name = @"bossList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BossProto> bossList
        {
            get { return _bossList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
