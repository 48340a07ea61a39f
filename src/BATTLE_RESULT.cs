/// <summary>
/// Battle outcomes; Default is -1, so Victory takes 0 and the rest follow.
/// </summary>
public enum BATTLE_RESULT
{
	Default = -1,
	Victory = 0,
	Defeated,
	TimeOut,
	BossEscape,
}
