/*
 * Forwards a click to UIMain's StallAO close handler, with no arguments.
 */
using UnityEngine;

public class M_StallAO_CloseBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIMain.instance.StallAO_CloseBtnResponse();
	}
}
