/*
 * Passes this tween's trigger to UIMain's SW tween-scale handler.
 */
using UnityEngine;

public class M_SW_TweenScaleScript : UIBaseTweenScale
{

	protected override void TriggerAction()
	{
		UIMain.instance.SW_TweenScaleResponse();
	}
}
