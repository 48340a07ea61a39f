/// <summary>
/// Provide is 1.
/// </summary>
public enum MARKET_CARD_SEARCH_TYPE
{
	Provide = 1,	//提供卡片
	Require,		//要求卡片
}
