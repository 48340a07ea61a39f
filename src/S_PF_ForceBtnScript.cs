/*
 * Button that forwards its press to UIStage's PF force handler.
 */
using UnityEngine;

public class S_PF_ForceBtnScript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
        UIStage.instance.PF_ForceBtnResponse();
	}

}
