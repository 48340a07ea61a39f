/// <summary>
/// Login errors as GameMain.ReceiveLoginErrorMsg reads them; 1 to 3 are the login server's own
/// error codes, 4 means the server could not be reached.
/// </summary>
public enum LOGIN_ERROR_TYPE
{
	AccountBan = 1,		//帐号被封
	Disagreement,		//验证失败
	Forbid,			//禁止登录
	NetWorkError,		//网络错误
}
