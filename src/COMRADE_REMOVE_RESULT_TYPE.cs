//移除同伴
public enum COMRADE_REMOVE_RESULT_TYPE
{
	/// <summary>
	/// Codes run from 1 to 3 in order.
	/// </summary>
	Success = 1, //成功
	Not_In_Comrade_List,	//不在同伴列表
	Remove_Times_Not_Enough, //同伴數目不足
}
