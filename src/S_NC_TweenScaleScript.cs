/*
 * Overrides TriggerAction to call UIStage.instance.NC_TweenScaleResponse.
 */
using UnityEngine;

public class S_NC_TweenScaleScript : UIBaseTweenScale {

	protected override void TriggerAction()
	{
		UIStage.instance.NC_TweenScaleResponse();
	}
}
