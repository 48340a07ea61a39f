/*
 * A trigger runs UIMain's SA_ReturnBtnResponse, then finishes the current guide step.
 */
using UnityEngine;

public class Guide_12 : UIBaseBtnScript {

	protected override void TriggerAction () {
		UIMain.instance.SA_ReturnBtnResponse();

		FinishCurGuide();
	}

	private void FinishCurGuide() {
		GuideManager.instance.FinishGuide();
	}
}
