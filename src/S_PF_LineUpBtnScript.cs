/*
 * Button that forwards its press to UIStage's PF lineup handler.
 */
using UnityEngine;

public class S_PF_LineUpBtnScript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
        UIStage.instance.PF_LineUpBtnResponse();
	}

}
