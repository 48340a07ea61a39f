using System;

/// <summary>
/// 攻击方式"1,单体 2,全体 3,整列 4,整行"
/// </summary>
public enum S_ATTACK_MODE
{
	/// <summary>
	/// Values 1 to 4 match the summary.
	/// </summary>
	Single = 1,
	All,
	Column,
	Row,
}
