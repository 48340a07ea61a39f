/*
 * Forwards collider presses to the main UI's handler for this panel.
 */
using UnityEngine;

public class M_ID_ColliderBtnScript : UIBaseBtnScript 
{
	protected override void TriggerAction()
	{
		UIMain.instance.ID_ColliderBtnResponse();
	}
}
