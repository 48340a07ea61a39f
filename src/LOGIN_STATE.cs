/// <summary>
/// States numbered 0 to 3, from ReadyState through FinishState.
/// </summary>
public enum LOGIN_STATE
{
	ReadyState = 0, 
	StartState, 
	ManagerState, 
	FinishState,
}
