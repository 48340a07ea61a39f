/*
 * Forwards back button presses to the main UI's illustrated panel handler.
 */
using UnityEngine;

public class M_HI_BackBtnScript : UIBaseBtnScript 
{
	protected override void TriggerAction()
	{
		UIMain.instance.HI_BackBtnResponse();
	}
}
