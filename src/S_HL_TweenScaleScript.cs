/*
 * Overrides TriggerAction to call UIStage.instance.HL_TweenScaleResponse.
 */
using UnityEngine;

public class S_HL_TweenScaleScript : UIBaseTweenScale {

	protected override void TriggerAction()
	{
		UIStage.instance.HL_TweenScaleResponse();
	}

}
