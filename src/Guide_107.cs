/*
 * Puts the parent at the full right screen position; a trigger calls UITutorialStage's
 * OnGuide107Triggered, then finishes the guide step.
 */
using UnityEngine;

public class Guide_107 : UIBaseBtnScript {
    public GameObject GuideParent;

	// Use this for initialization
	void Awake () {
        GuideParent.transform.localPosition = GameSysInfo.ScreenRightPos;
	}
	
	protected override void TriggerAction () {
        UITutorialStage.instance.OnGuide107Triggered();

		FinishCurGuide();
	}

	private void FinishCurGuide() {
		GuideManager.instance.FinishGuide();
	}
}
