/*
 * Forwards the end of this position tween to the main UI's illustrated handler.
 */
using UnityEngine;

public class M_HI_TweenPosScript : UIBaseTweenPos 
{
	protected override void TriggerAction()
	{
		UIMain.instance.HI_TweenPosResponse();
	}
}
