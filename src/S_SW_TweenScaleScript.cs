using UnityEngine;

public class S_SW_TweenScaleScript : UIBaseTweenScale
{
	public S_SW_TweenScaleScript()
	{
	}

	/// <summary>
	/// Passes the end of this scale tween on to the loading screen.
	/// </summary>
	protected override void TriggerAction()
	{
		UILoading.instance.SW_TweenScaleResponse();
	}
}
