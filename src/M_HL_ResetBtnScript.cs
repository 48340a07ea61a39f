/*
 * Forwards reset button presses to the main UI's handler for this panel.
 */
using UnityEngine;

public class M_HL_ResetBtnScript : UIBaseBtnScript 
{
	protected override void TriggerAction()
	{
		UIMain.instance.HL_ResetBtnResponse();
	}
}
