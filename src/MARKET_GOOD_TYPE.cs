/// <summary>
/// Card is 1.
/// </summary>
public enum MARKET_GOOD_TYPE
{
	Card = 1,	//提供卡片
	Diamond,		//要求元寶
}
