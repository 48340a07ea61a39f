/*
 * Forwards a click to UIMain's UD confirm handler, with no arguments.
 */
using UnityEngine;

public class M_UD_ConfirmBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIMain.instance.UD_ConfirmBtnResponse();
	}
}
