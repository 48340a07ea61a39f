/*
 * Button that forwards its press to UIStage's PF close handler.
 */
using UnityEngine;

public class S_PF_CloseBtnScript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
        UIStage.instance.PF_CloseBtnResponse();
	}

}
