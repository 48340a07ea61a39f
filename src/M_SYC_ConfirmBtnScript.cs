/*
 * Forwards a click to UIMain's SYC confirm handler, with no arguments.
 */
using UnityEngine;

public class M_SYC_ConfirmBtnScript : UIBaseBtnScript
{

	protected override void TriggerAction()
	{
		UIMain.instance.SYC_ConfirmBtnResponse();
	}
}
