/*
 * Forwards the end of this scale tween to the main UI's record panel handler.
 */
using UnityEngine;

public class M_HER_TweenScaleScript : UIBaseTweenScale 
{
	protected override void TriggerAction()
	{
		UIMain.instance.HER_TweenScaleResponse();
	}
}
