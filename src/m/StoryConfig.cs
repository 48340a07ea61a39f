/*
 * Defines a protobuf-net message with five required members on fields 1 to 5: the ints ID and Pos
 * as varints, and the strings Icon, Name and Text as length-delimited data, plus an extension
 * object for unrecognised fields.
 */
namespace m {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StoryConfig")]
	public class StoryConfig : global::ProtoBuf.IExtensible {
		private int _ID;
		private string _Icon;
		private int _Pos;
		private string _Name;
		private string _Text;
		private global::ProtoBuf.IExtension extensionObject;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ID {
			get { return _ID; }
			set { _ID = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Icon {
			get { return _Icon; }
			set { _Icon = value; }
		}

		/// <summary>
		/// Pos is field 3 with wire type 0, so its key is 24; this class applies no unit or range
		/// check to it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Pos {
			get { return _Pos; }
			set { _Pos = value; }
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Name {
			get { return _Name; }
			set { _Name = value; }
		}

		/// <summary>
		/// Text is length-prefixed, so on the wire it is key 42, then a varint length, then the
		/// UTF-8 bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Text", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Text {
			get { return _Text; }
			set { _Text = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
