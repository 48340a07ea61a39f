/*
 * Forwards a click to UIMain's StallDetail submit handler, with no arguments.
 */
using UnityEngine;

public class M_StallDetail_SubmitBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIMain.instance.StallDetail_SubmitBtnResponse();
	}
}
