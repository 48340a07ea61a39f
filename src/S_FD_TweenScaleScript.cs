/*
 * Overrides TriggerAction so the inherited hook calls FD_TweenScaleResponse on UIStage.instance.
 */
using UnityEngine;

public class S_FD_TweenScaleScript : UIBaseTweenScale
{
	protected override void TriggerAction()
	{
		UIStage.instance.FD_TweenScaleResponse();
	}
}
