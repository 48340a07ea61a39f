//市集中物品 背景类型
public enum STORE_ITEM_BG_TYPE
{
	/// <summary>
	/// All store enums start at 1, except the status enum, where None is 0 and means hidden.
	/// </summary>
	Gold = 1,	//金色背景
	Sliver,		//銀色背景
	Brown,		//棕色背景
	Event,		//活動背景
	Rmb,		//人民幣背景
	Item,		//道具背景
}

//市集中物品 购买货币类型
public enum STORE_ITEM_COIN_TYPE
{
	Gold = 1,	//金色背景
	Sliver,		//銀色背景
	Brown,		//棕色背景
}

//市集中物品 状态类型
public enum STORE_ITEM_STATUS_TYPE
{
	None = 0,	//无 隐藏
	New,		//New 标签
	Hot,		//Hot 标签
	Sale,		//Sale 标签
}

//市集中物品 类型
public enum STORE_ITEM_ICON_TYPE
{
	Hero = 1,	//英雄图片
	Pic,	//图片图片
}

//市集点数 类型
public enum STORE_TYPE
{
	CardBag = 1,	//卡片点数
	Item,		//道具点数
}
