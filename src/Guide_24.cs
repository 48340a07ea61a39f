/*
 * Moves the parent to the left screen edge in x only, keeping y and z; a trigger calls
 * SO_OperateBtnResponse(1), then finishes the guide step.
 */
using UnityEngine;

public class Guide_24 : UIBaseBtnScript {
	public GameObject GuideParent;
	
	// Use this for initialization
	void Awake () {
		Vector3 v = GuideParent.transform.localPosition;
		v.x = GameSysInfo.ScreenLeftPos.x;
		GuideParent.transform.localPosition = v;
	}

	protected override void TriggerAction () {
		UIMain.instance.SO_OperateBtnResponse(1);
		
		FinishCurGuide();
	}
	
	private void FinishCurGuide() {
		GuideManager.instance.FinishGuide();
	}
}
