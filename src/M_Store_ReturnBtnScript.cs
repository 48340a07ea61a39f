/*
 * Forwards a click to UIMain's store return handler, with no arguments.
 */
using UnityEngine;

public class M_Store_ReturnBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIMain.instance.Store_ReturnBtnResponse();
	}
}
