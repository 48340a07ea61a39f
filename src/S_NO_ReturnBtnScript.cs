/*
 * Button that forwards its press to UIStage's return handler.
 */
using UnityEngine;

public class S_NO_ReturnBtnScript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
        UIStage.instance.NO_ReturnBtnResponse();
	}

}
