//發送同伴申請結果
public enum FRIEND_REQUEST_RESULT_TYPE
{
	/// <summary>
	/// Codes run from 1 to 8.
	/// </summary>
	Success = 1, //成功
	User_Not_Exist,	//用戶不存在
	Wait_List_Full,	//等待列表已滿
	Already_Applied, //已經申請過同伴關系
	Already_Friends, //已經是好友
	Too_Frequent,	//點太快
	Input_Invalid, //輸入非法
	FRIEND_NUM_FULL, //好友已滿
}
