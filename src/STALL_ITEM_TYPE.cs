/// <summary>
/// Card is 1.
/// </summary>
public enum STALL_ITEM_TYPE
{
	Card = 1,	//卡片
	Diamond,		//寶石
}
