//移除同伴
public enum FRIEND_REMOVE_RESULT_TYPE
{
	/// <summary>
	/// Not_In_Friend_List is 2.
	/// </summary>
	Success = 1, //成功
	Not_In_Friend_List,	//不在同伴列表
}
