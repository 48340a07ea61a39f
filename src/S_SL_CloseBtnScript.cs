/*
 * Button that forwards its press to UIStage's SL close handler.
 */
using UnityEngine;

public class S_SL_CloseBtnScript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
        UIStage.instance.SL_CloseBtnResponse();
	}

}
