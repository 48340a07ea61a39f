/*
 * Forwards back button presses to the main UI's training panel handler.
 */
using UnityEngine;

public class M_HT_BackBtnScript : UIBaseBtnScript 
{
	protected override void TriggerAction()
	{
		UIMain.instance.HT_BackBtnResponse();
	}
}
