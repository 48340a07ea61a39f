/*
 * Passes the inspector-set RecruitType, default 0, to HR_RecruitBtnResponse on trigger.
 */
using UnityEngine;

public class S_HR_RecruitBtnScript : UIBaseBtnScript {
	
	public int RecruitType = 0;
	
	protected override void TriggerAction()
	{
		UIStage.instance.HR_RecruitBtnResponse(RecruitType);
	}
	
}
