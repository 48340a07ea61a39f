using UnityEngine;

/// <summary>
/// 對象存活標準 0,沒有 1,對象存活 2,對象死亡 
/// </summary>
public enum S_TARGETLIVE_TYPE
{
	/// <summary>
	/// Only 1 and 2 are defined.
	/// </summary>
	PreferSelectBody = 1,	//對象存活
	CanNotSelectBody = 2,	//對象死亡 
}
