/*
 * Forwards collider presses to the main UI's score panel handler.
 */
using UnityEngine;

public class M_HES_ColliderBtnScript : UIBaseBtnScript 
{
	protected override void TriggerAction()
	{
		UIMain.instance.HES_ColliderBtnResponse();
	}
}
