/*
 * Button that, when triggered, calls UIStage.instance.TD_AddFriendBtnResponse with no arguments.
 */
using UnityEngine;

public class S_TD_AddFriendBtnScript : UIBaseBtnScript
{
	public S_TD_AddFriendBtnScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStage.instance.TD_AddFriendBtnResponse();
	}
}
