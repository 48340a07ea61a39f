/*
 * Defines a protobuf-net message of four required string properties on field numbers 1 to 4. Each
 * is backed by a private field, and an extension object holds unknown fields across a read and a
 * later write.
 */
namespace m {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NameConfig")]
	public class NameConfig : global::ProtoBuf.IExtensible {

		private string _Title;
		private string _MaleName;
		private string _FemaleName;
		private string _FirstName;
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Every member is a string, so each uses wire type 2 and its key is (n &lt;&lt; 3) | 2,
		/// which gives 10, 18, 26 and 34 for fields 1 to 4; each key is followed by a varint length
		/// and the UTF-8 bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Title {
			get { return _Title; }
			set { _Title = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MaleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string MaleName {
			get { return _MaleName; }
			set { _MaleName = value; }
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"FemaleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string FemaleName {
			get { return _FemaleName; }
			set { _FemaleName = value; }
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"FirstName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string FirstName {
			get { return _FirstName; }
			set { _FirstName = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
