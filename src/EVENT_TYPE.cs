using UnityEngine;

/// <summary>
/// NO_CONFIG jumps to 20, which leaves 15 to 19 unused.
/// </summary>
public enum EVENT_TYPE
{
	NULL = 0,	//NULL
	GROUND,		//已走過的路
	WOOD_BOX,	//小寶箱
	GOLD_BOX,	//大寶箱
	ENEMY,		//敵人
	ADVENTURE,	//冒險
	BOSS_IN_STAGE,	//關卡中Boss
	SURPRISE_BOSS,	//驚喜Boss
	END,		//終點
	PVP,		//PVP (對皇帝)
	STORY,		//劇情
	ENCOUNTER_PVP,	//遭遇戰-PVP
	ENCOUNTER_BOSS,	//遭遇戰-BOSS
	ENCOUNTER_PLAYER,//遭遇戰-一般玩家
	NO_CONFIG = 20, //沒有設定
}
