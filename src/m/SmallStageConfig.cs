/*
 * Defines a protobuf-net message with twelve required members on field numbers 1 to 12: seven ints
 * sent as varints and five strings sent as length-delimited data. Properties only relay their
 * backing fields, and protobuf-net uses the attributes alone to encode and decode, keeping unknown
 * fields in the extension object.
 */
namespace m {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SmallStageConfig")]
	public class SmallStageConfig : global::ProtoBuf.IExtensible {

		private int _ID;
		private string _Name;
		private int _SmallStageType;
		private string _Icon;
		private int _BigStage;
		private int _PrevStage;
		private string _NextStages;
		private string _Scene;
		private int _ExploreNum;
		private int _StagePct;
		private string _PreviewIcon;
		private int _Award;
		private global::ProtoBuf.IExtension extensionObject;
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

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"SmallStageType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SmallStageType {
			get { return _SmallStageType; }
			set { _SmallStageType = value; }
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Icon {
			get { return _Icon; }
			set { _Icon = value; }
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"BigStage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int BigStage {
			get { return _BigStage; }
			set { _BigStage = value; }
		}

		/// <summary>
		/// Because the member is required, a zero PrevStage is still written, as key 48 followed by
		/// 0x00.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"PrevStage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int PrevStage {
			get { return _PrevStage; }
			set { _PrevStage = value; }
		}

		/// <summary>
		/// Stored and sent as one opaque string; this class does no splitting or validation, so any
		/// structure inside it is for calling code to interpret.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"NextStages", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string NextStages {
			get { return _NextStages; }
			set { _NextStages = value; }
		}

		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"Scene", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Scene {
			get { return _Scene; }
			set { _Scene = value; }
		}

		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"ExploreNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ExploreNum {
			get { return _ExploreNum; }
			set { _ExploreNum = value; }
		}

		/// <summary>
		/// Unlike the Pct-named floats in the skill configs, StagePct is an int and goes out as a
		/// varint, so 50 takes one byte after key 80.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"StagePct", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int StagePct {
			get { return _StagePct; }
			set { _StagePct = value; }
		}

		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"PreviewIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string PreviewIcon {
			get { return _PreviewIcon; }
			set { _PreviewIcon = value; }
		}

		/// <summary>
		/// Field 12 is the last; a new member needs an unused number such as 13 so that existing
		/// bytes still decode the same.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"Award", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Award {
			get { return _Award; }
			set { _Award = value; }
		}

		/// <summary>
		/// Explicit IExtensible member that protobuf-net calls to fetch, or lazily create, the
		/// unknown-field store.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
