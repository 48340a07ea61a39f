/*
 * Forwards a click to UIMain's StallTypeSelect diamond handler, with no arguments.
 */
using UnityEngine;

public class M_StallTypeSelect_DiamondBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIMain.instance.StallTypeSelect_DiamondBtnResponse();
	}
}
