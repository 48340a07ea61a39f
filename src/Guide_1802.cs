/*
 * Sets the parent to the right screen x with y and z reset to zero; a trigger calls
 * HT_NormalTrainBtnResponse, then finishes the step.
 */
using UnityEngine;

public class Guide_1802 : UIBaseBtnScript {
	public GameObject GuideParent;
	
	// Use this for initialization
	void Awake () {
		GuideParent.transform.localPosition = new Vector3(GameSysInfo.ScreenRightPos.x, 0, 0);
	}

	protected override void TriggerAction () {
		UIMain.instance.HT_NormalTrainBtnResponse();
		
		GuideManager.instance.FinishGuide();
	}
}
