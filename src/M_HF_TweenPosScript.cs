/*
 * Forwards the end of this position tween to the main UI's formation handler.
 */
using UnityEngine;

public class M_HF_TweenPosScript : UIBaseTweenPos 
{
	protected override void TriggerAction()
	{
		UIMain.instance.HF_TweenPosResponse();
	}
}
