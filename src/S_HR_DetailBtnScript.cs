/*
 * Forwards a press of this button to UIStage.instance.HR_DetailBtnResponse.
 */
using UnityEngine;

public class S_HR_DetailBtnScript : UIBaseBtnScript {
	
	protected override void TriggerAction()
	{
		UIStage.instance.HR_DetailBtnResponse();
	}
	
}
