//拒絕申請
public enum FRIEND_REJECT_ALL_RESULT_TYPE
{
	/// <summary>
	/// Only one code, starting at 1.
	/// </summary>
	Success = 1, //成功
}
