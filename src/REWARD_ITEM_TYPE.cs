/// <summary>
/// Item is 2, Gold 3 and Crystal 4, which VitalityPanel checks.
/// </summary>
public enum REWARD_ITEM_TYPE
{
	Card = 1, //卡片
	Item, //道具
	Gold, //金幣
	Crystal, //水晶
	Diamond, //元寶（付費貨幣）
	Exp,//經驗值
	Equip,//裝備
	Score,//分數
	Card_Return,//卡片返回
	Card_Deal,//卡片換貨
	Score_Mulit,//分數倍數
	Event_Treasure, //活動道具 寶物
	Event_Hegemony, //活動道具 皇冠寶箱
	HONOUR,		//功勳
}
