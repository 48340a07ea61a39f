/*
 * Flags enum in which each option is its own bit (1, 2, 4, 8, 0x10, 0x20), so options combine with
 * bitwise OR.
 */
using System;
namespace ProtoBuf
{
	[Flags]
	
	//meta type序列化的标识
	public enum MemberSerializationOptions
	{
		None = 0,		//非特殊序列化标识
		Packed = 1,		//把重复域类型编译为一个单一的域（通用的格式），因此该类型可以高效的编码
		Required = 2,	//枚举值域设置为必須填寫的，否則會拋次序異常
		AsReference = 4,
		DynamicType = 8,
		OverwriteList = 0x10,	//表示每个paackge的信息都覆盖list的东西
		AsReferenceHasValue = 0x20,
	}
}
