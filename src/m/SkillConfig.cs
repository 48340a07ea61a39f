/*
 * Defines a protobuf-net message with 27 required properties on field numbers 1 to 27 in
 * declaration order, each a plain accessor over its own private field. protobuf-net drives all
 * encoding from the attributes: ints as varints, the three floats Per, HurtX and HurtPct as four
 * fixed bytes, and strings and bools in their default formats. Anything the reader meets that has
 * no matching member lands in the extension object, which keeps it for a later write.
 */
namespace m {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillConfig")]
	public class SkillConfig : global::ProtoBuf.IExtensible {

		private int _ID;
		private string _Name;
		private int _StartEnergy;
		private int _Consume;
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
		private int _Range;
		private int _SkillType;
		private int _HurtProperty;
		private int _HurtDepend;
		private float _HurtX;
		private int _HurtBase;
		private float _HurtPct;
		private string _StatusID;
		private int _ContinueRound;
		private bool _Revive;
		private bool _IsContinueHit;
		private int _SkillSpeed;
		/// <summary>
		/// Created only on demand through GetExtensionObject, and null until then.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Many member names match MasterSkillConfig, but the numbering differs from field 3
		/// onward: here field 3 is the int StartEnergy, while in MasterSkillConfig it is the string
		/// Description. Bytes written for one type therefore cannot be read as the other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ID {
			get { return _ID; }
			set { _ID = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Name {
			get { return _Name; }
			set { _Name = value; }
		}

		/// <summary>
		/// A small non-negative value takes one varint byte after the key 24, while 200 needs two
		/// bytes, 0xC8 0x01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"StartEnergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int StartEnergy {
			get { return _StartEnergy; }
			set { _StartEnergy = value; }
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Consume", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Consume {
			get { return _Consume; }
			set { _Consume = value; }
		}

		/// <summary>
		/// Description is field 5 here. With StartEnergy and Consume at 3 and 4, each shared name
		/// that follows sits two numbers higher than in MasterSkillConfig, until Range makes the
		/// gap three.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Description {
			get { return _Description; }
			set { _Description = value; }
		}

		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Anim", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Anim {
			get { return _Anim; }
			set { _Anim = value; }
		}

		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"Particle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Particle {
			get { return _Particle; }
			set { _Particle = value; }
		}

		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"Target", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Target {
			get { return _Target; }
			set { _Target = value; }
		}

		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"Camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Camp {
			get { return _Camp; }
			set { _Camp = value; }
		}

		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"TargetLive", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TargetLive {
			get { return _TargetLive; }
			set { _TargetLive = value; }
		}

		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"AttackMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int AttackMode {
			get { return _AttackMode; }
			set { _AttackMode = value; }
		}

		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Num {
			get { return _Num; }
			set { _Num = value; }
		}

		/// <summary>
		/// The key is (13 &lt;&lt; 3) | 5 = 109, followed by four fixed bytes; a float value of 0
		/// is still written because the member is required.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"Per", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float Per {
			get { return _Per; }
			set { _Per = value; }
		}

		[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"Disperse", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool Disperse {
			get { return _Disperse; }
			set { _Disperse = value; }
		}

		[global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"BreakDefense", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool BreakDefense {
			get { return _BreakDefense; }
			set { _BreakDefense = value; }
		}

		/// <summary>
		/// Range appears only in this type and not in MasterSkillConfig, which puts SkillType
		/// through Revive three numbers past their MasterSkillConfig counterparts.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"Range", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Range {
			get { return _Range; }
			set { _Range = value; }
		}

		[global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"SkillType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SkillType {
			get { return _SkillType; }
			set { _SkillType = value; }
		}

		[global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"HurtProperty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int HurtProperty {
			get { return _HurtProperty; }
			set { _HurtProperty = value; }
		}

		[global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"HurtDepend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int HurtDepend {
			get { return _HurtDepend; }
			set { _HurtDepend = value; }
		}

		[global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"HurtX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float HurtX {
			get { return _HurtX; }
			set { _HurtX = value; }
		}

		[global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"HurtBase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int HurtBase {
			get { return _HurtBase; }
			set { _HurtBase = value; }
		}

		[global::ProtoBuf.ProtoMember(22, IsRequired = true, Name=@"HurtPct", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float HurtPct {
			get { return _HurtPct; }
			set { _HurtPct = value; }
		}

		/// <summary>
		/// Length-delimited like every string here; this class does not parse the content of
		/// StatusID.
		/// </summary>
		[global::ProtoBuf.ProtoMember(23, IsRequired = true, Name=@"StatusID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string StatusID {
			get { return _StatusID; }
			set { _StatusID = value; }
		}

		[global::ProtoBuf.ProtoMember(24, IsRequired = true, Name=@"ContinueRound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ContinueRound {
			get { return _ContinueRound; }
			set { _ContinueRound = value; }
		}

		[global::ProtoBuf.ProtoMember(25, IsRequired = true, Name=@"Revive", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool Revive {
			get { return _Revive; }
			set { _Revive = value; }
		}

		/// <summary>
		/// Fields 26 and 27 have no MasterSkillConfig counterpart. A false value here is written as
		/// key 208, which itself needs two varint bytes (0xD0 0x01), followed by 0x00.
		/// </summary>
		[global::ProtoBuf.ProtoMember(26, IsRequired = true, Name=@"IsContinueHit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsContinueHit {
			get { return _IsContinueHit; }
			set { _IsContinueHit = value; }
		}

		[global::ProtoBuf.ProtoMember(27, IsRequired = true, Name=@"SkillSpeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SkillSpeed {
			get { return _SkillSpeed; }
			set { _SkillSpeed = value; }
		}

		/// <summary>
		/// Called by protobuf-net through IExtensible; passing false only reads the stored object
		/// without allocating one.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
