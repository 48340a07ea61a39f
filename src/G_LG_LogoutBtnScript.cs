/*
 * Button that, when triggered, calls UIStart.instance.LP_SDKLogoutBtnResponse with no arguments.
 */
using UnityEngine;

public class G_LG_LogoutBtnScript : UIBaseBtnScript
{
	public G_LG_LogoutBtnScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStart.instance.LP_SDKLogoutBtnResponse();
	}
}
