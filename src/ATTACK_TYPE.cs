/// <summary>
/// Kind of PvP attack sent to the server: normal costs 1 energy, force costs 3.
/// </summary>
public enum ATTACK_TYPE
{
	Normal = 1,
	Force,
}
