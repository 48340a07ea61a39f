/*
 * Scale tween that calls UIStage.instance.TS_TweenScaleResponse whenever its base class fires
 * TriggerAction.
 */
using UnityEngine;

public class S_TS_TweenScaleScript : UIBaseTweenScale
{
	public S_TS_TweenScaleScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStage.instance.TS_TweenScaleResponse();
	}
}
