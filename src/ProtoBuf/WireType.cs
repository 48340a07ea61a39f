namespace ProtoBuf
{
	//meta内部数据描述的数据类型
	//原子类型其wire format如下
	/// Primatives:
	/// - double		-> Fixed64		    -> fixed64 -> google.protobuf.fixed64
	/// - float			-> Fixed32			-> fixed32 -> google.protobuf.fixed32
	/// - long			-> Variant			-> int64 -> google.protobuf.int64
	/// - ulong			-> Variant			-> uint64 -> google.protobuf.uint64
	/// - int			-> Variant			-> int32 -> google.protobuf.int32
	/// - uint			-> Variant			-> uint32 -> google.protobuf.uint32
	/// - bool			-> Variant			-> bool -> google.protobuf.bool
	/// - string		-> String			-> string -> google.protobuf.string
	/// - enum			-> Variant			-> enum, int32 -> google.protobuf.int32
	/// - byte[]		-> String			-> bytes -> google.protobuf.bytes
	/// - Guid(g)	    -> String
	/// - Uri(u)		-> String
	/// - TimeSpan(g)   -> Variant
	/// Message:
	/// - Group		-> StartGroup ... EndGroup
	/// - SubMessage	-> String
	/// - Array			-> String	
	
	
	//fixed 指定固定的值
	public enum WireType
	{
		/// <summary>
		/// The values from 0 to 5 are the protobuf wire types.
		/// </summary>
		None = -1,
		Variant = 0,
		Fixed64 = 1,
		String = 2,
		StartGroup = 3,
		EndGroup = 4,
		Fixed32 = 5,
		/// <summary>
		/// Variant | 8 gives 8, outside the three-bit wire range, so it can only be an internal
		/// marker.
		/// </summary>
		SignedVariant = Variant | 8, //序列化非zigzag variant signed numbers,用擴展數據類型存放值的類型
	}
}
