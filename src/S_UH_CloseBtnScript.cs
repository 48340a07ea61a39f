/*
 * Button that, when triggered, calls UIStage.instance.UH_CloseBtnResponse with no arguments.
 */
using UnityEngine;

public class S_UH_CloseBtnScript : UIBaseBtnScript
{
	public S_UH_CloseBtnScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStage.instance.UH_CloseBtnResponse();
	}
}
