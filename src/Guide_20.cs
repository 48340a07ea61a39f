/*
 * Puts the parent at the full left screen position; a trigger calls UIStage's
 * NO_LineupBtnResponse, then finishes the guide step.
 */
using UnityEngine;

public class Guide_20 : UIBaseBtnScript {
	public GameObject GuideParent;
	
	// Use this for initialization
	void Awake () {
		GuideParent.transform.localPosition = GameSysInfo.ScreenLeftPos;
	}
	
	protected override void TriggerAction () {
		UIStage.instance.NO_LineupBtnResponse();
		
		FinishCurGuide();
	}
	
	private void FinishCurGuide() {
		GuideManager.instance.FinishGuide();
	}
}
