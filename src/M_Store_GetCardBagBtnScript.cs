/*
 * Forwards a click to UIMain's store get-card-bag handler, with no arguments.
 */
using UnityEngine;

public class M_Store_GetCardBagBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIMain.instance.Store_GetCardBagBtnResponse();
	}
}
