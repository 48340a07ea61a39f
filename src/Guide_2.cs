/*
 * A trigger calls CS_BigStageBtnResponse(0), then finishes the current guide step.
 */
using UnityEngine;

public class Guide_2 : UIBaseBtnScript {
	
	protected override void TriggerAction () {
		UIMain.instance.CS_BigStageBtnResponse(0);
		
		FinishCurGuide();
	}
	
	private void FinishCurGuide() {
		GuideManager.instance.FinishGuide();
	}
}
