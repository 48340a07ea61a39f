/*
 * Puts the parent at the full left screen position, overwriting y and z; a trigger only finishes
 * the guide step.
 */
using UnityEngine;

public class Guide_11 : UIBaseBtnScript {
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
