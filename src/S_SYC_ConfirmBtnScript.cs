/*
 * Button that, when triggered, calls UIStage.instance.SYC_ConfirmBtnResponse with no arguments.
 */
using UnityEngine;

public class S_SYC_ConfirmBtnScript : UIBaseBtnScript
{
	public S_SYC_ConfirmBtnScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStage.instance.SYC_ConfirmBtnResponse();
	}
}
