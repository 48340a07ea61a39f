/// <summary>
/// Attack range; Melee starts at 1, so Remote is 2.
/// </summary>
public enum S_RANGE_TYPE
{
	Melee = 1,
	Remote,
}
