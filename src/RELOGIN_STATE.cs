/// <summary>
/// Relogin states 0 to 2, and a type choosing restart or direct start.
/// </summary>
public enum RELOGIN_STATE
{
	ReadyState = 0, 
	ToLoadingState, 
	ClearState,
}

public enum RELOGIN_TYPE
{
	ReStart = 0, 	//繼續戰鬥
	DirectStart, 	//跳過戰鬥
}
