/*
 * A trigger calls DS_StartBtnResponse, then finishes the current guide step.
 */
using UnityEngine;

public class Guide_2401 : UIBaseBtnScript {
	
	protected override void TriggerAction () {
		UIMain.instance.DS_StartBtnResponse();

		GuideManager.instance.FinishGuide();
	}
}
