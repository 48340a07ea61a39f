/*
 * Button that, when triggered, calls UIStart.instance.LP_LoginBtnResponse with no arguments.
 */
using UnityEngine;

public class G_LG_LoginBtnScript : UIBaseBtnScript
{
	public G_LG_LoginBtnScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStart.instance.LP_LoginBtnResponse();
	}
}
