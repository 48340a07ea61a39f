/*
 * Forwards a click on this collider to UIMain's StallDetail collider handler.
 */
using UnityEngine;

public class M_StallDetail_ColliderBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIMain.instance.StallDetail_ColliderBtnResponse();
	}
}
