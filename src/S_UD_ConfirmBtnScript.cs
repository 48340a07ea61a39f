/*
 * Button that, when triggered, calls UIStage.instance.UD_ConfirmBtnResponse with no arguments.
 */
using UnityEngine;

public class S_UD_ConfirmBtnScript : UIBaseBtnScript
{
	public S_UD_ConfirmBtnScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStage.instance.UD_ConfirmBtnResponse();
	}
}
