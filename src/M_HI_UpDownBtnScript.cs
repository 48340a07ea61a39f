/*
 * Forwards presses to the main UI's illustrated up/down handler.
 */
using UnityEngine;

public class M_HI_UpDownBtnScript : UIBaseBtnScript 
{
	protected override void TriggerAction()
	{
		UIMain.instance.HI_UpDownBtnResponse();
	}
}
