/*
 * Forwards a click to UIMain's StallAO accept handler, with no arguments.
 */
using UnityEngine;

public class M_StallAO_AcceptBtnScript : UIBaseBtnScript
{

	protected override void TriggerAction()
	{
		UIMain.instance.StallAO_AcceptBtnResponse();
	}
}
