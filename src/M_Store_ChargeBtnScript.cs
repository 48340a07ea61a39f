/*
 * Forwards a click to UIMain's recharge handler, with no arguments.
 */
using UnityEngine;

public class M_Store_ChargeBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIMain.instance.RechargeBtnResponse();
	}
}
