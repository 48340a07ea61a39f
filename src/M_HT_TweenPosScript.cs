/*
 * Forwards the end of this position tween to the main UI's training handler.
 */
using UnityEngine;

public class M_HT_TweenPosScript : UIBaseTweenPos 
{
	protected override void TriggerAction()
	{
		UIMain.instance.HT_TweenPosResponse();
	}
}
