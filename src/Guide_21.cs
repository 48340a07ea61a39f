/*
 * Puts the parent at the full right screen position; a trigger calls HF_SwitchFreeModeBtnResponse,
 * then finishes the guide step.
 */
using UnityEngine;

public class Guide_21 : UIBaseBtnScript {
	public GameObject GuideParent;

	// Use this for initialization
	void Awake () {
		GuideParent.transform.localPosition = GameSysInfo.ScreenRightPos;
	}

	protected override void TriggerAction () {
		UIMain.instance.HF_SwitchFreeModeBtnResponse();
		
		FinishCurGuide();
	}
	
	private void FinishCurGuide() {
		GuideManager.instance.FinishGuide();
	}
}
