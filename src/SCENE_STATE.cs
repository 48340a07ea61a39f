/// <summary>
/// Two scene states: FightState at 0 and CopterState at 1.
/// </summary>
public enum SCENE_STATE
{
	FightState = 0, 
	CopterState, 
}
