/*
 * Forwards a press of this button to UIStage.instance.NC_ConfirmBtnResponse.
 */
using UnityEngine;

public class S_NC_ConfirmBtnScript : UIBaseBtnScript {
	
	protected override void TriggerAction()
	{
		UIStage.instance.NC_ConfirmBtnResponse();
	}
	
}
