/*
 * Forwards close button presses to the main UI's record panel handler.
 */
using UnityEngine;

public class M_HER_CloseBtnScript : UIBaseBtnScript 
{
	protected override void TriggerAction()
	{
		UIMain.instance.HER_CloseBtnResponse();
	}
}
