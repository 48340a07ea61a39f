/*
 * Button that, when triggered, calls UIStart.instance.SA_SwitchAccountBtnResponse with no
 * arguments.
 */
using UnityEngine;

public class G_SA_SwitchAccountBtnScript : UIBaseBtnScript
{
	public G_SA_SwitchAccountBtnScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStart.instance.SA_SwitchAccountBtnResponse();
	}
}
