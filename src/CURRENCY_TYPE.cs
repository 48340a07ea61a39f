/// <summary>
/// Currency of a mystery-store item: 1 gold, 2 diamond, 3 crystal.
/// </summary>
public enum CURRENCY_TYPE
{
	CT_GOLD = 1,
	CT_DIAMOND,
	CT_CRYSTAL,
}
