/*
 * Forwards a press of this button to UIStage.instance.ML_ColliderBtnResponse.
 */
using UnityEngine;

public class S_ML_ColliderBtnScript : UIBaseBtnScript {


	protected override void TriggerAction()
	{
		UIStage.instance.ML_ColliderBtnResponse();
	}

}
