/*
 * Passes this tween's trigger to UIMain's UH tween-scale handler.
 */
using UnityEngine;

public class M_UH_TweenScaleScript : UIBaseTweenScale
{
	protected override void TriggerAction()
	{
		UIMain.instance.UH_TweenScaleResponse();
	}
}
