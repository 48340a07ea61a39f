/*
 * Scale tween that calls UIStage.instance.SYC_TweenScaleResponse whenever its base class fires
 * TriggerAction.
 */
using UnityEngine;

public class S_SYC_TweenScaleScript : UIBaseTweenScale
{
	public S_SYC_TweenScaleScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStage.instance.SYC_TweenScaleResponse();
	}
}
