/*
 * Moves the parent to the left screen edge in x only; a trigger calls SO_OperateBtnResponse(4),
 * then hides the guide instead of finishing it.
 */
using UnityEngine;

public class Guide_1506 : UIBaseBtnScript {
	public GameObject GuideParent;

	// Use this for initialization
	void Awake () {
		Vector3 v = GuideParent.transform.localPosition;
		v.x = GameSysInfo.ScreenLeftPos.x;
		GuideParent.transform.localPosition = v;
	}

	protected override void TriggerAction () {
		UIMain.instance.SO_OperateBtnResponse(4);

		GuideManager.instance.HideGuide();
	}
}
