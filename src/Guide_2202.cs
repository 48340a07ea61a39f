/*
 * Puts the parent at the full right screen position; a trigger calls LD_EqiupItemResponse with
 * EQUIP_TYPE.Necklace, then finishes the step.
 */
using UnityEngine;

public class Guide_2202 : UIBaseBtnScript {
	public GameObject GuideParent;
	
	// Use this for initialization
	void Awake () {
		GuideParent.transform.localPosition = GameSysInfo.ScreenRightPos;
	}
	
	protected override void TriggerAction () {
        UIMain.instance.LD_EqiupItemResponse(EQUIP_TYPE.Necklace);
		FinishCurGuide();
	}
	
	private void FinishCurGuide() {
		GuideManager.instance.FinishGuide();
	}
}
