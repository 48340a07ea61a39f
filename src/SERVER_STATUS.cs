using UnityEngine;

/// <summary>
/// Explicit codes from 1 to 5.
/// </summary>
public enum SERVER_STATUS
{	
	Fluency = 1,	//流暢
	Busy = 2,		//繁忙
	Full = 3,		//爆滿
	Notice = 4,		//公告
	Maintain = 5,	//維護
}
