/*
 * Forwards a click to UIMain's StallTypeSelect close handler, with no arguments.
 */
using UnityEngine;

public class M_StallTypeSelect_CloseBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIMain.instance.StallTypeSelect_CloseBtnResponse();
	}
}
