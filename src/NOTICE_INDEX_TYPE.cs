//廣播类型
public enum NOTICE_INDEX_TYPE
{
	/// <summary>
	/// Codes from 1 to 4.
	/// </summary>
	BigPrize = 1,//超值大獎
	Rule,//規則
	Elite,//精英限時賣
	Reward,//排名獎勵
}
