using UnityEngine;

/// <summary>
/// 触发时机 1,戰鬥開始 2,回合開始 3,回合結束 4,死亡 5,攻擊時 6,被攻擊时
/// </summary>
public enum TRIGGER_TIME
{
	/// <summary>
	/// Values 1 to 6 match the summary.
	/// </summary>
	StartBattle = 1,
	RoundBegin = 2,
	RoundEnd = 3,
	Die = 4,
	Attack = 5,
	BeAttacked = 6,
}
