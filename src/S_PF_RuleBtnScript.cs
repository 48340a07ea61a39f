/*
 * Button that forwards its press to UIStage's PF rule handler.
 */
using UnityEngine;

public class S_PF_RuleBtnScript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
        UIStage.instance.PF_RuleBtnResponse();
	}

}
