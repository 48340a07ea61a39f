/*
 * Button that forwards its press to UIStage's PF normal handler.
 */
using UnityEngine;

public class S_PF_NormalBtnScript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
        UIStage.instance.PF_NormalBtnResponse();
	}

}
