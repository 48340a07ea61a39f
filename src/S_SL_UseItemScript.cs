/*
 * Button that, when triggered, calls UIStage.instance.SL_UseItemResponse with no arguments.
 */
using UnityEngine;

public class S_SL_UseItemScript : UIBaseBtnScript
{
	public S_SL_UseItemScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStage.instance.SL_UseItemResponse();
	}
}
