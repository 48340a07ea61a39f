/*
 * Button that forwards its press to UIStage's next-opponent handler.
 */
using UnityEngine;

public class S_PF_NextOpponentBtnScript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
        UIStage.instance.PF_NextOpponentBtnResponse();
	}

}
