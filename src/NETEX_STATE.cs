/// <summary>
/// States numbered 0 to 5, from ReadyState through ResumeNetState.
/// </summary>
public enum NETEX_STATE
{
	ReadyState = 0, 
	GoodState, 
	FindExState, 
	ThinkExState, 
	ConfirmExState, 
	ResumeNetState,
}
