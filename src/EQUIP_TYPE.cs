/// <summary>
/// Zero-based slot order.
/// </summary>
public enum EQUIP_TYPE
{
	Artifact = 0, //首飾
	Wing, 	//披風
	Necklace,//下層的項鏈
	Shoe,	//鞋子
	Armour, //防具
	SecondWeapon,	//副武器
	Ring,//戒指
	Horse,//馬
}
