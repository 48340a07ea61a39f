/*
 * A trigger runs UIMain's SS_RewardBtnResponse, then finishes the current guide step.
 */
using UnityEngine;

public class Guide_5 : UIBaseBtnScript {
	
	protected override void TriggerAction () {
		UIMain.instance.SS_RewardBtnResponse();

		FinishCurGuide();
	}
	
	private void FinishCurGuide() {
		GuideManager.instance.FinishGuide();
	}
}
