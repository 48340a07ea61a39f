/*
 * Forwards a click to UIMain's StallDetail provide handler, with no arguments.
 */
using UnityEngine;

public class M_StallDetail_ProvideBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIMain.instance.StallDetail_ProvideBtnResponse();
	}
}
