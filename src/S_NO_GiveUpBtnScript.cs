/*
 * Button that forwards its press to UIStage's give-up handler.
 */
using UnityEngine;

public class S_NO_GiveUpBtnScript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
        UIStage.instance.NO_GiveUpBtnResponse();
	}

}
