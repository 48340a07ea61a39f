/*
 * Defines a protobuf-net message type whose 22 properties each map to one backing field and to
 * wire field numbers 1 to 22, in declaration order. The class holds no logic: protobuf-net reads
 * the ProtoMember attributes to serialize and deserialize it, and the extension object keeps any
 * fields the reader did not recognise. Ints travel as varints, floats as four fixed bytes, strings
 * as length-prefixed bytes and bools as varints of 0 or 1.
 */
namespace m {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MasterSkillConfig")]
	public class MasterSkillConfig : global::ProtoBuf.IExtensible {
		private int _ID;
		private string _Name;
		private string _Description;
		private string _Anim;
		private int _Particle;
		private int _Target;
		private int _Camp;
		private int _TargetLive;
		private int _AttackMode;
		private int _Num;
		private float _Per;
		private bool _Disperse;
		private bool _BreakDefense;
		private int _SkillType;
		private int _HurtProperty;
		private int _HurtDepend;
		private float _HurtX;
		private int _HurtBase;
		private float _HurtPct;
		private string _StatusID;
		private int _ContinueRound;
		private bool _Revive;
		/// <summary>
		/// Filled lazily through GetExtensionObject; protobuf-net stores unknown field data here
		/// during deserialization so that it can be written back out on reserialization.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Field numbers, not property names, identify data on the wire, so renumbering any member
		/// breaks the reading of bytes already written. With IsRequired set, the value is written
		/// even when it is zero. The key for field 1 as a varint is (1 &lt;&lt; 3) | 0 = 8, so an
		/// ID of 300 serializes as 0x08 0xAC 0x02.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ID {
			get { return _ID; }
			set { _ID = value; }
		}

		/// <summary>
		/// Strings use wire type 2: the key is (2 &lt;&lt; 3) | 2 = 18, followed by a varint byte
		/// length and then the UTF-8 bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Name {
			get { return _Name; }
			set { _Name = value; }
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Description {
			get { return _Description; }
			set { _Description = value; }
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Anim", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Anim {
			get { return _Anim; }
			set { _Anim = value; }
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Particle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Particle {
			get { return _Particle; }
			set { _Particle = value; }
		}

		/// <summary>
		/// TwosComplement writes plain varints, so a negative value such as -1 costs ten bytes
		/// while small non-negative values take one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Target", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Target {
			get { return _Target; }
			set { _Target = value; }
		}

		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"Camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Camp {
			get { return _Camp; }
			set { _Camp = value; }
		}

		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"TargetLive", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TargetLive {
			get { return _TargetLive; }
			set { _TargetLive = value; }
		}

		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"AttackMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int AttackMode {
			get { return _AttackMode; }
			set { _AttackMode = value; }
		}

		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Num {
			get { return _Num; }
			set { _Num = value; }
		}

		/// <summary>
		/// FixedSize writes the float as four little-endian bytes under the key (11 &lt;&lt; 3) | 5
		/// = 93, whatever its value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"Per", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float Per {
			get { return _Per; }
			set { _Per = value; }
		}

		/// <summary>
		/// A bool goes out as a varint 0 or 1, and IsRequired means false is still written rather
		/// than skipped.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"Disperse", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool Disperse {
			get { return _Disperse; }
			set { _Disperse = value; }
		}

		[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"BreakDefense", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool BreakDefense {
			get { return _BreakDefense; }
			set { _BreakDefense = value; }
		}

		[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"SkillType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SkillType {
			get { return _SkillType; }
			set { _SkillType = value; }
		}

		[global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"HurtProperty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int HurtProperty {
			get { return _HurtProperty; }
			set { _HurtProperty = value; }
		}

		[global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"HurtDepend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int HurtDepend {
			get { return _HurtDepend; }
			set { _HurtDepend = value; }
		}

		[global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"HurtX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float HurtX {
			get { return _HurtX; }
			set { _HurtX = value; }
		}

		[global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"HurtBase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int HurtBase {
			get { return _HurtBase; }
			set { _HurtBase = value; }
		}

		[global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"HurtPct", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float HurtPct {
			get { return _HurtPct; }
			set { _HurtPct = value; }
		}

		[global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"StatusID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string StatusID {
			get { return _StatusID; }
			set { _StatusID = value; }
		}

		[global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"ContinueRound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ContinueRound {
			get { return _ContinueRound; }
			set { _ContinueRound = value; }
		}

		[global::ProtoBuf.ProtoMember(22, IsRequired = true, Name=@"Revive", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool Revive {
			get { return _Revive; }
			set { _Revive = value; }
		}

		/// <summary>
		/// Explicit IExtensible implementation called by protobuf-net; the helper creates the
		/// extension object on demand only when createIfMissing is true, and otherwise returns
		/// whatever is stored, possibly null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
