namespace ProtoBuf
{
	/// <summary>
	/// Wire-format byte-encoding styles relating to protobuf operations.
	/// </summary>
    public enum PrefixStyle
    {
		//無特殊聲明
		None = 0,
		//Googles的序列化的格式 -- 7 bits per byte, base-128 variant encoding of an unsigned value,
		Base128 = 1,
		/// <summary>
		/// Fixed32 prefixes are four bytes, little-endian unless BigEndian is used.
		/// </summary>
		Fixed32 = 2,
		Fixed32BigEndian = 3,
    }
}
