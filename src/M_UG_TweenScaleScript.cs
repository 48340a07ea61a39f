/*
 * Passes this tween's trigger to UIMain's UG tween-scale handler.
 */
using UnityEngine;

public class M_UG_TweenScaleScript : UIBaseTweenScale
{
	protected override void TriggerAction()
	{
		UIMain.instance.UG_TweenScaleResponse();
	}
}
