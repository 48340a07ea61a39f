/*
 * Forwards a click to UIMain's StallAO select handler, with no arguments.
 */
using UnityEngine;

public class M_StallAO_SelectBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIMain.instance.StallAO_SelectBtnResponse();
	}
}
