/*
 * Puts the parent at the full left screen position, y and z included; a trigger only finishes the
 * current guide step.
 */
using UnityEngine;

public class Guide_10 : UIBaseBtnScript {
	public GameObject GuideParent;

	// Use this for initialization
	void Awake () {
		GuideParent.transform.localPosition = GameSysInfo.ScreenLeftPos;
	}
	
	protected override void TriggerAction () {
		FinishCurGuide();
	}

	private void FinishCurGuide() {
		GuideManager.instance.FinishGuide();
	}
}
