/// <summary>
/// Declares enums for camp side, battle camp A/B and actor status.
/// </summary>
public enum CAMP_TYPE
{
	Null = 0,
	My,
	Enemy,
}

public enum BATTLE_CAMP
{
	Null = 0,
	Camp_A ,
    Camp_B ,
}

public enum ACTOR_STATUS
{
	Normal = 0,
	Fight,
	Hurt,
	VICTORY,
}
