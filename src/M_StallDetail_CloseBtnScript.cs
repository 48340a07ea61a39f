/*
 * Forwards a click to UIMain's StallDetail close handler, with no arguments.
 */
using UnityEngine;

public class M_StallDetail_CloseBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIMain.instance.StallDetail_CloseBtnResponse();
	}
}
