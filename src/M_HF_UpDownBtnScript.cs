/*
 * Forwards presses to the main UI's formation up/down handler.
 */
using UnityEngine;

public class M_HF_UpDownBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIMain.instance.HF_UpDownBtnResposne();
	}
}
