/*
 * Overrides TriggerAction so the inherited button hook calls FD_CloseBtnResponse on
 * UIStage.instance.
 */
using UnityEngine;

public class S_FD_CloseBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIStage.instance.FD_CloseBtnResponse();
	}
}
