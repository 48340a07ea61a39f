/// <summary>
/// Values from 1 to 13 are explicit.
/// </summary>
public enum EQUIP_ABILITY_TYPE
{
	ATK = 1, //攻擊
	MIG = 2, //魔法
	AGI = 3, //敏捷
	DEF = 4, //防禦
	COM = 5, //指揮
	Luck = 6, //幸運
	FriendLimit = 7, //好友數量
	BagLimit = 8, //背包數量
	StaminaLimit = 9, //體力
	RemoveComradeLimit = 10, //移除皇帝次數
	CardExp = 11, //card exp
	BoxGold = 12,
	BoxCrystal = 13,
}
