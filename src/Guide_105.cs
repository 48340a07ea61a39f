/*
 * A trigger notifies UITutorialStage through OnGuide105Triggered, then finishes the current guide
 * step.
 */
using UnityEngine;

public class Guide_105 : UIBaseBtnScript {
	
	protected override void TriggerAction () {
		UITutorialStage.instance.OnGuide105Triggered();

		FinishCurGuide();
	}

	private void FinishCurGuide() {
		GuideManager.instance.FinishGuide();
	}
}
