/// <summary>
/// Result codes of the store's buy replies. As in the project's other result codes, success is 1
/// and the failures follow in order.
/// </summary>
public static class GS2CEnumsData
{
	public enum BuyItemResult
	{
		SUCCESS = 1,		//购买成功
		NOT_ENOUGH_MONEY,	//金币不足
		NOT_ENOUGH_SCROLL,	//卷轴不足
		NOT_ENOUGH_DIAMOND,	//钻石不足
		BUY_LIMIT,		//购买时间或次数限制
		NOT_SELL,		//未到出售时间
	}

	public enum BuyCardBagResult
	{
		SUCCESS = 1,
		NOT_ENOUGH_MONEY,
		NOT_ENOUGH_SCROLL,
		NOT_ENOUGH_DIAMOND,
		BUY_LIMIT,
		NOT_SELL,
	}
}
