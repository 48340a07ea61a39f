/// <summary>
/// Errors on entering a game server, as GameMain.ReceiveEnterErrorMsg reads them; 4 shares the
/// network error text.
/// </summary>
public enum ENTER_ERROR_TYPE
{
	IPError = 4,		//连接不到服务器
}
