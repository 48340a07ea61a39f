/*
 * Button that forwards its press to UIStage's PS collider handler.
 */
using UnityEngine;

public class S_PS_ColliderBtnScript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
        UIStage.instance.PS_ColliderBtnResponse();
	}

}
