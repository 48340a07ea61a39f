/*
 * Forwards presses to the main UI's free-mode switch handler.
 */
using UnityEngine;

public class M_HF_SwitchFreeModeBtnScript : UIBaseBtnScript 
{
	protected override void TriggerAction()
	{
		UIMain.instance.HF_SwitchFreeModeBtnResponse();	
	}
}
