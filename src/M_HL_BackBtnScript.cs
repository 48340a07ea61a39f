/*
 * Forwards back button presses to the main UI's handler for this panel.
 */
using UnityEngine;

public class M_HL_BackBtnScript : UIBaseBtnScript 
{
	protected override void TriggerAction()
	{
		UIMain.instance.HL_BackBtnResponse();
	}
}
