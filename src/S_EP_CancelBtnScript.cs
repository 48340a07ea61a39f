/*
 * Overrides TriggerAction so the inherited button hook calls EP_CancelBtnResponse on
 * UIStage.instance.
 */
using UnityEngine;

public class S_EP_CancelBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIStage.instance.EP_CancelBtnResponse();
	}
}
