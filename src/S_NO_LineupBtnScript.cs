/*
 * Button that forwards its press to UIStage's lineup handler.
 */
using UnityEngine;

public class S_NO_LineupBtnScript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
        UIStage.instance.NO_LineupBtnResponse();
	}

}
