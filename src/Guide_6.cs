/*
 * A trigger calls SA_LevelAwardBtnResponse(0), then finishes the current guide step.
 */
using UnityEngine;

public class Guide_6 : UIBaseBtnScript {

	protected override void TriggerAction () {
		UIMain.instance.SA_LevelAwardBtnResponse(0);
		
		FinishCurGuide();
	}
	
	private void FinishCurGuide() {
		GuideManager.instance.FinishGuide();
	}
}
