/// <summary>
/// Codes from 1; INPUT_INVALID is 6.
/// </summary>
public enum FRIEND_ACCEPT_RESULT_TYPE
{
	Success = 1, //成功
	User_Not_Exist,//用戶不存在
	Friend_Num_Limit,//好友數量超上限
	Already_Friends,//已經是好友
	TARGET_FRIEND_NUM_LIMIT,	//對方好友達到上限
	INPUT_INVALID, //輸入非法
}
