/*
 * Overrides TriggerAction to call UIStage.instance.ML_TweenScaleResponse.
 */
using UnityEngine;

public class S_ML_TweenScaleScript : UIBaseTweenScale {

	protected override void TriggerAction()
	{
		UIStage.instance.ML_TweenScaleResponse();
	}
}
