/*
 * Position tween that calls UIStart.instance.EP_TweenPosResponse whenever its base class fires
 * TriggerAction.
 */
using UnityEngine;

public class G_EP_TweenPosScript : UIBaseTweenPos
{
	public G_EP_TweenPosScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStart.instance.EP_TweenPosResponse();
	}
}
