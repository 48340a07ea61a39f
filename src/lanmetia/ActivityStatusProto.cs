/*
 * Holds six required flags, with three icon flags in fields 1 to 3 and three alert flags in fields
 * 4 to 6. Every flag is written even when false, so a message with all six false is still twelve
 * bytes: 08 00 10 00 18 00 20 00 28 00 30 00. On read, any flag that is absent stays false.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace lanmetia
{

    /// <summary>
    /// Received as S2C_ACTIVITY_STATUS.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ActivityStatusProto")]
    public class ActivityStatusProto : global::ProtoBuf.IExtensible
    {
        public ActivityStatusProto() {}
        
        private bool _exchangeIcon;
        /// <summary>
        /// Tag 0x08 followed by 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"exchangeIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool exchangeIcon
        {
            get { return _exchangeIcon; }
            set { _exchangeIcon = value; }
        }
        private bool _rechargeIcon;
        /// <summary>
        /// Tag 0x10 followed by 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"rechargeIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool rechargeIcon
        {
            get { return _rechargeIcon; }
            set { _rechargeIcon = value; }
        }
        private bool _seckillIcon;
        /// <summary>
        /// Tag 0x18 followed by 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"seckillIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool seckillIcon
        {
            get { return _seckillIcon; }
            set { _seckillIcon = value; }
        }
        private bool _exchangeAlert;
        /// <summary>
        /// The alert flags use tags 0x20, 0x28 and 0x30. They are independent of the icon flags,
        /// and this class links no flag to any other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"exchangeAlert", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool exchangeAlert
        {
            get { return _exchangeAlert; }
            set { _exchangeAlert = value; }
        }
        private bool _rechargeAlert;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"rechargeAlert", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool rechargeAlert
        {
            get { return _rechargeAlert; }
            set { _rechargeAlert = value; }
        }
        private bool _seckillAlert;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"seckillAlert", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool seckillAlert
        {
            get { return _seckillAlert; }
            set { _seckillAlert = value; }
        }
        /// <summary>
        /// Holds undeclared wire fields and is created lazily.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Passes the field by reference so the store can be created on first use when
        /// createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
