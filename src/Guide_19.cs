/*
 * A trigger only finishes the current guide step; nothing else happens.
 */
using UnityEngine;

public class Guide_19 : UIBaseBtnScript {

	protected override void TriggerAction () {
		FinishCurGuide();
	}
	
	private void FinishCurGuide() {
		GuideManager.instance.FinishGuide();
	}
}
