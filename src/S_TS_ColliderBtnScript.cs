/*
 * Button that, when triggered, calls UIStage.instance.TS_ColliderBtnResponse with no arguments.
 */
using UnityEngine;

public class S_TS_ColliderBtnScript : UIBaseBtnScript
{
	public S_TS_ColliderBtnScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStage.instance.TS_ColliderBtnResponse();
	}
}
