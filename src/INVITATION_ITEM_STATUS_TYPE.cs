//受邀請獎勵的狀態
public enum INVITATION_ITEM_STATUS_TYPE
{
	/// <summary>
	/// Numbering starts at 1.
	/// </summary>
	Incomplete = 1,	//未達成
	Complete,	//達成
	Gotten, //已領取
}
