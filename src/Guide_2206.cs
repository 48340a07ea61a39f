/*
 * A trigger runs ET_multiBtnScript's TriggerActionForGuide, then finishes the guide step.
 */
using UnityEngine;

public class Guide_2206 : UIBaseBtnScript {

	protected override void TriggerAction () {
        UIMain.instance.ET_multiBtnScript.TriggerActionForGuide();
		
		GuideManager.instance.FinishGuide();
	}
}
