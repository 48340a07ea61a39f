public enum NOTICE_TYPE
{
	/// <summary>
	/// Codes from 1 to 6.
	/// </summary>
	Incident = 1,//事件资讯
	Sale,//促銷活動
	Event,//活動資訊
	Compensate,//補償資訊
	Update,//更新資訊
	Important,//重要通知
}
