/*
 * Forwards presses to the main UI's quick awake handler.
 */
using UnityEngine;

public class M_HS_QuickAwakeBtnScript : UIBaseBtnScript 
{
	protected override void TriggerAction()
	{
		UIMain.instance.HS_QuickAwakeResponse();
	}
}
