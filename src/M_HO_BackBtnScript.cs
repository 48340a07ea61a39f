/*
 * Forwards back button presses to the main UI's handler for this panel.
 */
using UnityEngine;

public class M_HO_BackBtnScript : UIBaseBtnScript 
{
	protected override void TriggerAction()
	{
		UIMain.instance.HO_BackBtnResponse();
	}
}
