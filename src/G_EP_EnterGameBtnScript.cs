/*
 * Button that, when triggered, calls UIStart.instance.EP_EnterGameBtnResponse with no arguments.
 */
using UnityEngine;

public class G_EP_EnterGameBtnScript : UIBaseBtnScript
{
	public G_EP_EnterGameBtnScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStart.instance.EP_EnterGameBtnResponse();
	}
}
