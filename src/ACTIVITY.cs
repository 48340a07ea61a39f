/// <summary>
/// Members rely on implicit numbering from zero, so order matters.
/// </summary>
public enum ACTIVITY_TYPE
{
	Null = 0,
	Endless,//無盡活動
	Scuffle,//激鬥活動
	Hegemony,//霸權活動
	Treasure,//活寶活動
	Raidboss,//世界BOSS
	Raidpvp,//3vs3對戰
}

public enum ACTIVITY_STATE
{
	Empty = 0,
	StatusWait,//活動尚未開始
	StatusOn,//活動
	StatusEnd,//活動
	StatusPause,//拿獎勵
	StatusRewardSent,//拿獎勵
}
