/*
 * Defines a protobuf-net message holding one required string, symbol, on field 1, plus an
 * extension object for fields the reader does not know.
 */
namespace m {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SymbolsConfig")]
	public class SymbolsConfig : global::ProtoBuf.IExtensible {

		private string _symbol;
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The key is (1 &lt;&lt; 3) | 2 = 10.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"symbol", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string symbol {
			get { return _symbol; }
			set { _symbol = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
