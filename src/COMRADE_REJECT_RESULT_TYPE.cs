//拒絕申請
public enum COMRADE_REJECT_RESULT_TYPE
{
	/// <summary>
	/// Not_In_Wait_List is 2.
	/// </summary>
	Success = 1, //成功
	Not_In_Wait_List,	//不在等待列表中
}
