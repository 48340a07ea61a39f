/*
 * Puts the parent at the full left screen position; a trigger calls
 * Store_CardDrawedReturnBtnResponse(false), then finishes the guide step.
 */
using UnityEngine;

public class Guide_1504 : UIBaseBtnScript {
	public GameObject GuideParent;

	// Use this for initialization
	void Awake () {
		GuideParent.transform.localPosition = GameSysInfo.ScreenLeftPos;
	}

	protected override void TriggerAction () {
		UIMain.instance.Store_CardDrawedReturnBtnResponse(false);

		FinishCurGuide();
	}

	private void FinishCurGuide() {
		GuideManager.instance.FinishGuide();
	}
}
