/*
 * Scale tween that calls UIStart.instance.GC_TweenScaleResponse whenever its base class fires
 * TriggerAction.
 */
using UnityEngine;

public class G_GC_TweenScaleScript : UIBaseTweenScale
{
	public G_GC_TweenScaleScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStart.instance.GC_TweenScaleResponse();
	}
}
