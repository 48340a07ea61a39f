/*
 * Forwards presses to the main UI's up/down handler for this panel.
 */
using UnityEngine;

public class M_HS_UpDownBtnScript : UIBaseBtnScript 
{
	protected override void TriggerAction()
	{
		UIMain.instance.HS_UpDownBtnResponse();
	}
}
