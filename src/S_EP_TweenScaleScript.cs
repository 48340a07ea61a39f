/*
 * Overrides TriggerAction so the inherited hook calls EP_TweenScaleResponse on UIStage.instance.
 */
using UnityEngine;

public class S_EP_TweenScaleScript : UIBaseTweenScale
{
	protected override void TriggerAction()
	{
		UIStage.instance.EP_TweenScaleResponse();
	}
}
