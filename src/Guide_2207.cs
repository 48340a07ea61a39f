/*
 * A trigger only finishes the current guide step, with no other action.
 */
using UnityEngine;

public class Guide_2207 : UIBaseBtnScript {
	
	protected override void TriggerAction () {
		GuideManager.instance.FinishGuide();
	}
}
