/*
 * Stage modes (explore 0, battle 1) and scene kinds numbered from 0.
 */
using UnityEngine;

public enum STAGE_TYPE
{
	ExploreStage = 0,//關卡模式(過關)
	BattleStage = 1,//戰鬥模式(戰鬥勝利)
}

public enum SCENE_TYPE
{
	StartScene = 0,
	LoadingScene,
	MainScene,
	StageScene,
	TutorialScene,
}
