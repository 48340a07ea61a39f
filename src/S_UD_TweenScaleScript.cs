/*
 * Scale tween that calls UIStage.instance.UD_TweenScaleResponse whenever its base class fires
 * TriggerAction.
 */
using UnityEngine;

public class S_UD_TweenScaleScript : UIBaseTweenScale
{
	public S_UD_TweenScaleScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStage.instance.UD_TweenScaleResponse();
	}
}
