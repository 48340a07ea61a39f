/*
 * Scale tween that calls UITutorialStage.instance.SYC_TweenScaleResponse whenever its base class
 * fires TriggerAction.
 */
using UnityEngine;

public class TS_SYC_TweenScaleScript : UIBaseTweenScale
{
	public TS_SYC_TweenScaleScript()
	{
	}

	protected override void TriggerAction()
	{
		UITutorialStage.instance.SYC_TweenScaleResponse();
	}
}
