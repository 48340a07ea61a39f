//廣播item详细類型
public enum NOTICE_INDEX_CONTENT_TYPE
{
	/// <summary>
	/// Codes from 1; PrepareReward is 6.
	/// </summary>
	Hero = 1,	//英雄item
	Text,		//文字item
	ScoreReward,	//分数奖励
	RankReward,//排名奖励
	RankReward2,//排名奖励
	PrepareReward,	//排名奖励
}
