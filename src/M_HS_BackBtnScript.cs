/*
 * Forwards back button presses to the main UI's handler for this panel.
 */
using UnityEngine;

public class M_HS_BackBtnScript : UIBaseBtnScript 
{
	protected override void TriggerAction()
	{
		UIMain.instance.HS_BackBtnResponse();
	}
}
