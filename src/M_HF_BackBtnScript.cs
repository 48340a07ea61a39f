/*
 * Forwards back button presses to the main UI's formation panel handler.
 */
using UnityEngine;

public class M_HF_BackBtnScript : UIBaseBtnScript 
{
	protected override void TriggerAction()
	{
		UIMain.instance.HF_BackBtnResponse();
	}
}
