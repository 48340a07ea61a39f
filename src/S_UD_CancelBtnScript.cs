/*
 * Button that, when triggered, calls UIStage.instance.UD_CancelBtnResponse with no arguments.
 */
using UnityEngine;

public class S_UD_CancelBtnScript : UIBaseBtnScript
{
	public S_UD_CancelBtnScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStage.instance.UD_CancelBtnResponse();
	}
}
