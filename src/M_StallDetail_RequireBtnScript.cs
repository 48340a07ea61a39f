/*
 * Forwards a click to UIMain's StallDetail require handler, with no arguments.
 */
using UnityEngine;

public class M_StallDetail_RequireBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIMain.instance.StallDetail_RequireBtnResponse();
	}
}
