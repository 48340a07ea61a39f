namespace ProtoBuf
{
	//数据格式
	public enum DataFormat
	{
		/// <summary>
		/// protobuf-net encoding choices; Default depends on the .NET type of the member.
		/// </summary>
		Default = 0,				//Native - based upon the .Net data type (zigzag for the signed integers).
		ZigZag = 1,
		TwosComplement = 2,			//Unsigned - use two's complement encoding, rather than zigzag.
		FixedSize = 3,				//Float, double, 和 decimal use fixed-length encoding
		Group = 4,
	}
}
