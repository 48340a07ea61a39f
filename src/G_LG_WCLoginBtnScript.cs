/*
 * Button that, when triggered, calls UIStart.instance.LP_WCLoginBtnResponse with no arguments.
 */
using UnityEngine;

public class G_LG_WCLoginBtnScript : UIBaseBtnScript
{
	public G_LG_WCLoginBtnScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStart.instance.LP_WCLoginBtnResponse();
	}
}
