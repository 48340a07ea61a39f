/// <summary>
/// "1,正向 2,負向 3,?"
/// </summary>
public enum S_BUFFHELP_TYPE
{
	/// <summary>
	/// Values 1 to 3.
	/// </summary>
	Positive = 1,
	Negative,
	Neutral,
}
