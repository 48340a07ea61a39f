/*
 * Scale tween that calls UIStage.instance.UH_TweenScaleResponse whenever its base class fires
 * TriggerAction.
 */
using UnityEngine;

public class S_UH_TweenScaleScript : UIBaseTweenScale
{
	public S_UH_TweenScaleScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStage.instance.UH_TweenScaleResponse();
	}
}
