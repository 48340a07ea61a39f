/*
 * Scale tween that calls UIStage.instance.SL_TweenScaleResponse whenever its base class fires
 * TriggerAction.
 */
using UnityEngine;

public class S_SL_TweenScaleScript : UIBaseTweenScale
{
	public S_SL_TweenScaleScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStage.instance.SL_TweenScaleResponse();
	}
}
