/*
 * Forwards a click to UIMain's UG close handler, with no arguments.
 */
using UnityEngine;

public class M_UG_CloseBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
        UIMain.instance.UG_CloseBtnResponse();
	}
}
