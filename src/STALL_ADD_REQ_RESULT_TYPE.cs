/// <summary>
/// Codes from 1 to 9.
/// </summary>
public enum STALL_ADD_REQ_RESULT_TYPE
{
	Success = 1,	//成功
	Not_Cooldown,	//訪問過快
	Card_Not_Exist,	//卡片不存在
	Card_In_Stage_Or_Market,	//卡片在陣型中或在市場中
	Card_Locked,	//卡片被鎖住
	Card_Not_Rare,	//卡片不是傳說卡
	Require_Type_Invalid,	//要求物品類型非法
	Require_Id_Invalid,	//要求物品id 非法
	Require_Num_Invalid,	//要求物品數量 非法
}
