/*
 * Forwards a press of this button to UIStage.instance.HR_CloseBtnResponse.
 */
using UnityEngine;

public class S_HR_CloseBtnScript : UIBaseBtnScript {
	
	protected override void TriggerAction()
	{
		UIStage.instance.HR_CloseBtnResponse();
	}
}
