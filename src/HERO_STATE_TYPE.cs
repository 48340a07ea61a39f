/// <summary>
/// Normal is 0.
/// </summary>
public enum HERO_STATE_TYPE
{
	Normal = 0,//平常
	Stun,//眩暈
	Die,//死亡
}
