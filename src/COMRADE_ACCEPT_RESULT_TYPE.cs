/// <summary>
/// Result codes start at 1, and the next ones follow in order.
/// </summary>
public enum COMRADE_ACCEPT_RESULT_TYPE
{
	Success = 1, //成功
	User_Not_Exist,//用戶不存在
	Comrade_Num_Limit,//同伴數量超上限
	Already_Comrades,//已經是同伴
	INPUT_INVALID, //輸入非法
	Target_Comrade_Num_Limit,	//對方同伴數量超出上限
}
