/*
 * Scale tween that calls UIStage.instance.UG_TweenScaleResponse whenever its base class fires
 * TriggerAction.
 */
using UnityEngine;

public class S_UG_TweenScaleScript : UIBaseTweenScale
{
	public S_UG_TweenScaleScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStage.instance.UG_TweenScaleResponse();
	}
}
