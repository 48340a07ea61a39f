/*
 * A trigger runs UIMain's SS_StartBtnResponse, then finishes the current guide step.
 */
using UnityEngine;

public class Guide_3 : UIBaseBtnScript {
	
	protected override void TriggerAction () {
		UIMain.instance.SS_StartBtnResponse();

		FinishCurGuide();
	}
	
	private void FinishCurGuide() {
		GuideManager.instance.FinishGuide();
	}
}
