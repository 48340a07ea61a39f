//設定推薦人的狀態
public enum INVITATION_SET_REFEREE_RESULT_TYPE
{
	/// <summary>
	/// Codes run from 1 to 4.
	/// </summary>
	Success = 1,
	Not_Exist,	//號碼不存在
	AlreadyHaveRefree,//已經有推薦人了
	ItIsU,//你不能自己推薦你自己
}
