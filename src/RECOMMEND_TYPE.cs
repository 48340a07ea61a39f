//建議類型
public enum RECOMMEND_TYPE
{
	/// <summary>
	/// Codes from 1 to 4.
	/// </summary>
	Level_Close = 1,	//等級鄰近
	Recharge_Close,//儲值鄰近
	Active,//活躍
	Last_Comrade,//上一個同伴
}
