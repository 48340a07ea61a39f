/*
 * Button that, when triggered, calls UIStage.instance.TD_CancelBtnResponse with no arguments.
 */
using UnityEngine;

public class S_TD_CancelBtnScript : UIBaseBtnScript
{
	public S_TD_CancelBtnScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStage.instance.TD_CancelBtnResponse();
	}
}
