/*
 * Forwards a click to UIMain's UD cancel handler, with no arguments.
 */
using UnityEngine;

public class M_UD_CancelBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIMain.instance.UD_CancelBtnResponse();
	}
}
