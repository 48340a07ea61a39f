/*
 * Overrides TriggerAction so the inherited button hook calls BRE_CancelBtnResponse on
 * UIStage.instance.
 */
using UnityEngine;

public class S_BRE_CancelBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIStage.instance.BRE_CancelBtnResponse();
	}
}
