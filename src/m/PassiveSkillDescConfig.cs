/*
 * Defines a protobuf-net message pairing a required int ID on field 1 with three required strings
 * on fields 2 to 4. Values sit in private backing fields, and an extension object keeps data the
 * reader does not recognise.
 */
namespace m {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PassiveSkillDescConfig")]
	public class PassiveSkillDescConfig : global::ProtoBuf.IExtensible {

		private int _ID;
		private string _Name;
		private string _Description;
		private string _BriefDescription;
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Field numbers are fixed by these attributes, so reordering or renumbering members makes
		/// bytes written earlier decode into the wrong properties.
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

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Description {
			get { return _Description; }
			set { _Description = value; }
		}

		/// <summary>
		/// This is the last member, with key (4 &lt;&lt; 3) | 2 = 34; a new member needs an unused
		/// number such as 5 so that existing bytes keep decoding the same.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"BriefDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string BriefDescription {
			get { return _BriefDescription; }
			set { _BriefDescription = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
