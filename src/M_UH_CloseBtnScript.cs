/*
 * Forwards a click to UIMain's UH close handler, with no arguments.
 */
using UnityEngine;

public class M_UH_CloseBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIMain.instance.UH_CloseBtnResponse();
	}
}
