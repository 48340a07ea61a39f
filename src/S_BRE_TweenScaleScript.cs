/*
 * Overrides TriggerAction so the inherited hook calls BRE_TweenScaleResponse on UIStage.instance.
 */
using UnityEngine;

public class S_BRE_TweenScaleScript : UIBaseTweenScale
{
	protected override void TriggerAction()
	{
		UIStage.instance.BRE_TweenScaleResponse();
	}
}
