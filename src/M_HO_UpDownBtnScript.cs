/*
 * Forwards presses to the main UI's up/down handler for this panel.
 */
using UnityEngine;

public class M_HO_UpDownBtnScript : UIBaseBtnScript 
{
	protected override void TriggerAction()
	{
		UIMain.instance.HO_UpDownBtnResponse();
	}
}
