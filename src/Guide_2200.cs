/*
 * Moves the parent to the left screen edge in x only, keeping y and z; a trigger calls
 * FO_EquipBtnResponse, then finishes the step.
 */
using UnityEngine;

public class Guide_2200 : UIBaseBtnScript {
	public GameObject GuideParent;

	// Use this for initialization
	void Awake () {
		Vector3 v = GuideParent.transform.localPosition;
		v.x = GameSysInfo.ScreenLeftPos.x;
		GuideParent.transform.localPosition = v;
	}

	protected override void TriggerAction () {
		UIMain.instance.FO_EquipBtnResponse();
		
		GuideManager.instance.FinishGuide();
	}
}
