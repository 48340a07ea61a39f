/*
 * Forwards a press of this button to UIStage.instance.HS_ColliderBtnResponse.
 */
using UnityEngine;

public class S_HS_ColliderBtnScript : UIBaseBtnScript {
	
	protected override void TriggerAction()
	{
		UIStage.instance.HS_ColliderBtnResponse();
	}
	
}
