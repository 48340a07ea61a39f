/*
 * Forwards a click to UIMain's StallTypeSelect hero handler, with no arguments.
 */
using UnityEngine;

public class M_StallTypeSelect_HeroBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIMain.instance.StallTypeSelect_HeroBtnResponse();
	}
}
