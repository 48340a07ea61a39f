/// <summary>
/// 英雄屬性 
/// </summary>
public enum S_ELEMENT_TYPE
{
	/// <summary>
	/// The elements start at 101 and run in order up to 106.
	/// </summary>
	NULL = 0,	//NULL
	Wind = 101,	//風
	Ice,	//冰
	Fire,	//火
	Light,	//光
	Dark,	//暗
	NoElement = 106, //無屬性
}
