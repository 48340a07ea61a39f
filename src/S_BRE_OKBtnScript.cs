/*
 * Overrides TriggerAction so the inherited button hook calls BRE_OKBtnResponse on
 * UIStage.instance.
 */
using UnityEngine;

public class S_BRE_OKBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIStage.instance.BRE_OKBtnResponse();
	}
}
