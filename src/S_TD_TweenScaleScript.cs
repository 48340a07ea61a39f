/*
 * Scale tween that calls UIStage.instance.TD_TweenScaleResponse whenever its base class fires
 * TriggerAction.
 */
using UnityEngine;

public class S_TD_TweenScaleScript : UIBaseTweenScale
{
	public S_TD_TweenScaleScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStage.instance.TD_TweenScaleResponse();
	}
}
