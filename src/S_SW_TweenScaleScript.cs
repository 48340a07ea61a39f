/*
 * Scale tween that calls UIStage.instance.SW_TweenScaleResponse whenever its base class fires
 * TriggerAction.
 */
using UnityEngine;

public class S_SW_TweenScaleScript : UIBaseTweenScale
{
	public S_SW_TweenScaleScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStage.instance.SW_TweenScaleResponse();
	}
}
