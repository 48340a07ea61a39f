/*
 * Button whose TriggerAction override calls UIMain.instance.AchievementPanel_CloseBtnResponse with
 * no arguments.
 */
using UnityEngine;

public class M_AchievementPanelCloseBtnScript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
        UIMain.instance.AchievementPanel_CloseBtnResponse();
	}
}
