/// <summary>
/// The gaps are real IDs: Small_Blood is 8 and Revive is 11.
/// </summary>
public enum ITEM_ID
{
	Small_Grass = 1,	//小草
	Big_Grass,		//大草
	Small_Horn,	//小號角
	Big_Horn,		//大號角
	Catch,			//誘捕器
	Gold,
	Crystal,
	Small_Blood = 8,	//小型回血道具
	Small_EnergyDrink,
	Big_EnergyDrink,
	Revive = 11,			//復活
}
