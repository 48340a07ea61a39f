/*
 * A trigger calls Input_LineupChangeHeroResponse(2), then finishes the guide step.
 */
using UnityEngine;

public class Guide_1507 : UIBaseBtnScript {

	protected override void TriggerAction () {
		UIMain.instance.Input_LineupChangeHeroResponse(2);

		GuideManager.instance.FinishGuide();
	}
}
