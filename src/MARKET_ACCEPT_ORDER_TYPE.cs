/// <summary>
/// Codes run from 1 to 6.
/// </summary>
public enum MARKET_ACCEPT_ORDER_TYPE
{
	Success = 1,	//成功
	Not_Cooldown,	//訪問過快
	Order_Not_Exist,	//訂單不存在
	Order_Provide_Not_Valid,	//購買要求中提供的餘額不合法
	Order_Timeout,	//訂單過期
	Order_IsYoursUIdiot,	//訂單是自己的
}
