/*
 * Forwards a press of this button to UIStage.instance.MF_SkipBattleBtnResponse.
 */
using UnityEngine;

public class S_MF_SkipBattleBtnScript : UIBaseBtnScript {
	
	protected override void TriggerAction()
	{
		UIStage.instance.MF_SkipBattleBtnResponse();
	}
	
}
