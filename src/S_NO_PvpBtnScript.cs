/*
 * Button that forwards its press to UIStage's PVP-button handler.
 */
using UnityEngine;

public class S_NO_PvpBtnScript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
        UIStage.instance.NO_PvpBtnResponse();
	}

}
