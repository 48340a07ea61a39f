/// <summary>
/// Kind of hero training sent to the server: normal is paid with crystal, force with diamonds.
/// </summary>
public enum CARD_STRENGTHEN
{
	NORMAL = 1,
	FORCE,
}
