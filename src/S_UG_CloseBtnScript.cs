/*
 * Button that, when triggered, calls UIStage.instance.UG_CloseBtnResponse with no arguments.
 */
using UnityEngine;

public class S_UG_CloseBtnScript : UIBaseBtnScript
{
	public S_UG_CloseBtnScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStage.instance.UG_CloseBtnResponse();
	}
}
