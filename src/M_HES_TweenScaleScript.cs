/*
 * Forwards the end of this scale tween to the main UI's score panel handler.
 */
using UnityEngine;

public class M_HES_TweenScaleScript : UIBaseTweenScale 
{
	protected override void TriggerAction()
	{
		UIMain.instance.HES_TweenScaleResponse();
	}
}
