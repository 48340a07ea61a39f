/*
 * Moves the parent to the right screen edge in x only, keeping y and z; a trigger runs UIStage's
 * MA_GoBtnResponse, then finishes the step.
 */
using UnityEngine;

public class Guide_4 : UIBaseBtnScript {
	public GameObject GuideParent;

	// Use this for initialization
	void Awake () {
		Vector3 v = GuideParent.transform.localPosition;
		v.x = GameSysInfo.ScreenRightPos.x;
		GuideParent.transform.localPosition = v;
	}

	protected override void TriggerAction () {
		UIStage.instance.MA_GoBtnResponse();

		FinishCurGuide();
	}

	private void FinishCurGuide() {
		GuideManager.instance.FinishGuide();
	}
}
