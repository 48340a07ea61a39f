//拒絕申請
public enum COMRADE_REJECT_ALL_RESULT_TYPE
{
	/// <summary>
	/// Success starts at 1, matching the other result enums.
	/// </summary>
	Success = 1, //成功
}
