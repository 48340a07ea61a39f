public enum STALL_REMOVE_REQ_RESULT_TYPE
{
	/// <summary>
	/// Codes from 1 to 3.
	/// </summary>
	Success = 1,	//成功
	Not_Cooldown,	//訪問過快
	Not_Exist,	//攤位不存在
}
