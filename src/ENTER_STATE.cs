/// <summary>
/// Ordered states numbered from ReadyState at 0 through FinishState at 8.
/// </summary>
public enum ENTER_STATE
{
	ReadyState = 0, 
	StartState, 
	ConnectState, 
	LoginState, 
	NoCharState, 
	EnterGameState, 
	LoginDataState, 
	LoignSuccessState, 
	FinishState, 
}
