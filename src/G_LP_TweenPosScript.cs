/*
 * Position tween that calls UIStart.instance.LP_TweenPosResponse whenever its base class fires
 * TriggerAction.
 */
using UnityEngine;

public class G_LP_TweenPosScript : UIBaseTweenPos
{
	public G_LP_TweenPosScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStart.instance.LP_TweenPosResponse();
	}
}
