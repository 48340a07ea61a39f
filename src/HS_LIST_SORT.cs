/// <summary>
/// Sort choices of the hero list, in the order of its sort button; level, star and time must
/// stay contiguous, because the awake marker shows only for those three.
/// </summary>
public enum HS_LIST_SORT
{
	SORT_BYLV = 0,
	SORT_BYSTAR,
	SORT_BYTIME,
	SORT_BYATK,
	SORT_BYDEF,
	SORT_BYAGI,
	SORT_BYMIG,
	SORT_BYHP,
}
