/*
 * Guide step whose parent keeps its y and z but takes the right screen edge as x; a trigger runs
 * UIMain's in-guide explore response, then finishes the step.
 */
using UnityEngine;

public class Guide_1 : UIBaseBtnScript {
	public GameObject GuideParent;

	// Use this for initialization
	void Awake () {
		Vector3 v = GuideParent.transform.localPosition;
		v.x = GameSysInfo.ScreenRightPos.x;
		GuideParent.transform.localPosition = v;
	}

	protected override void TriggerAction () {
		UIMain.instance.ES_ExploreBtnResponseInGuide();

		FinishCurGuide();
	}

	private void FinishCurGuide() {
		GuideManager.instance.FinishGuide();
	}
}
