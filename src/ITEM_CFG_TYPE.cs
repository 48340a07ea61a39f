/// <summary>
/// Item ids as the item-use reply reports them; they match ITEM_ID's Small_Grass and Big_Grass.
/// </summary>
public enum ITEM_CFG_TYPE
{
	ICT_GRASS = 1,		//小草
	ICT_HUGE_GRASS,		//大草
}
