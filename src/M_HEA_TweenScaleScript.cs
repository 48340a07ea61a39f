/*
 * Forwards the end of this scale tween to the main UI's hegemony attack handler.
 */
using UnityEngine;

public class M_HEA_TweenScaleScript : UIBaseTweenScale 
{
	protected override void TriggerAction()
	{
		UIMain.instance.HEA_TweenScaleResponse();
	}
}
