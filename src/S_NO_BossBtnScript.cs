/*
 * Button that forwards its press to UIStage's boss-button handler.
 */
using UnityEngine;

public class S_NO_BossBtnScript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
        UIStage.instance.NO_BossBtnResponse();
	}

}
