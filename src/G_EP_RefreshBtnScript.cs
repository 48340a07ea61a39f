/*
 * Button that, when triggered, calls UIStart.instance.EP_RefreshBtnResponse with no arguments.
 */
using UnityEngine;

public class G_EP_RefreshBtnScript : UIBaseBtnScript
{
	public G_EP_RefreshBtnScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStart.instance.EP_RefreshBtnResponse();
	}
}
