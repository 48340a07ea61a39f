/// <summary>
/// Null is 0, and values follow in order.
/// </summary>
public enum HERO_BEHIVOUR_TYPE
{
	Null = 0,
	Hurt,		//被敵人砍傷
	Revive,	//復活
}
