/*
 * Defines a minimal protobuf-net message: a required varint ID on field 1 and a required string
 * Description on field 2, plus an extension object for unknown fields.
 */
namespace m {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ScriptConfig")]
	public class ScriptConfig : global::ProtoBuf.IExtensible {

		private int _ID;
		private string _Description;
		private global::ProtoBuf.IExtension extensionObject;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ID {
			get { return _ID; }
			set { _ID = value; }
		}

		/// <summary>
		/// Written as key 18, then a varint length, then the UTF-8 text, so a five-character ASCII
		/// value takes 1 + 1 + 5 = 7 bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Description {
			get { return _Description; }
			set { _Description = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
