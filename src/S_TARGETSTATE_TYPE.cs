/// <summary>
///  "1,當前状态 2,隨機 3,自己 4,最血 6,最攻 7,前後 8,HP最大 9,HP最小 10,AGI最高 11, AGI最低"
/// </summary>
public enum S_TARGETSTATE_TYPE
{
	/// <summary>
	/// Value 5 is not used; the others are explicit.
	/// </summary>
	CurType = 1,
	RandomType = 2,//btn
	SelfType = 3,	//btn
	HPLestType = 4,	//btn
	ATKHighestType = 6,	//btn
	RelativeCurType = 7,//以戰士為中心，前後，左右
	HPPctMaxType = 8,
	HPPctMinType = 9,
	AGIMaxType = 10,
	AGIMinType = 11,
}
