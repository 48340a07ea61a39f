/// <summary>
/// States numbered 0 to 3, from ReadyState through ConfirmExState.
/// </summary>
public enum SOCKETEX_STATE
{
	ReadyState = 0, 
	GoodState, 
	SocketExState, 
	ConfirmExState,
}
