/*
 * Forwards a click to UIMain's store get-items handler, with no arguments.
 */
using UnityEngine;

public class M_Store_GetItemsBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIMain.instance.Store_GetItemsBtnResponse();
	}
}
