/*
 * Forwards a press of this button to UIStage.instance.MS_UseEnergyBtnResponse.
 */
using UnityEngine;

public class S_MS_ReleaseSkillBtnScript : UIBaseBtnScript {
	
	protected override void TriggerAction()
	{
		UIStage.instance.MS_UseEnergyBtnResponse();
	}

}
