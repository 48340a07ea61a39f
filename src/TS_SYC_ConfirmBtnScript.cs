/*
 * Button that, when triggered, calls UITutorialStage.instance.SYC_ConfirmBtnResponse with no
 * arguments.
 */
using UnityEngine;

public class TS_SYC_ConfirmBtnScript : UIBaseBtnScript
{
	public TS_SYC_ConfirmBtnScript()
	{
	}

	protected override void TriggerAction()
	{
		UITutorialStage.instance.SYC_ConfirmBtnResponse();
	}
}
