/*
 * A trigger calls SS_SelectLevelBtnResponse(1), then finishes the guide step.
 */
using UnityEngine;

public class Guide_29 : UIBaseBtnScript {

	protected override void TriggerAction () {
		UIMain.instance.SS_SelectLevelBtnResponse(1);
		
		GuideManager.instance.FinishGuide();
	}
}
