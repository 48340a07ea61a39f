/*
 * Internal codes for serializable types; the first group uses the same numbers as System.TypeCode,
 * leaving 2 and 17 unused, while TimeSpan, ByteArray, Guid, Uri and Type take 100 to 104.
 */
using System;

namespace ProtoBuf
{
	//根據meta type序列化的原子數據類型
	internal enum ProtoTypeCode
	{
		#region original types supported by CLR
		Empty = 0,
		Unknown = 1, // maps to object
		Boolean = 3,
		Char = 4,
		SByte = 5,
		Byte = 6,
		Int16 = 7,
		UInt16 = 8,
		Int32 = 9,
		UInt32 = 10,
		Int64 = 11,
		UInt64 = 12,
		Single = 13,
		Double = 14,
		Decimal = 15,
		DateTime = 16,
		String = 18,
		#endregion
		#region additional "pseduo" types
		TimeSpan = 100,
		ByteArray = 101,
		Guid = 102,
		Uri = 103,
		#endregion
		#region newer core CLR types
		Type = 104, // maps to SerializationTypeCode.Type
		#endregion
	}
}
