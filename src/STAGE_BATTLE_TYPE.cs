/// <summary>
/// Values of GameData.StageBattleType, the kind of battle the battle scene starts: 1 is a
/// hegemony fight; the daily stage sets 2 directly.
/// </summary>
public static class STAGE_BATTLE_TYPE
{
	public const int HEGEMONY = 1;	//霸主战
}
