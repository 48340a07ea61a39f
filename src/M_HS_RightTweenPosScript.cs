/*
 * Forwards the end of this position tween to the main UI's right-side handler.
 */
using UnityEngine;

public class M_HS_RightTweenPosScript : UIBaseTweenPos 
{
	protected override void TriggerAction()
	{
		UIMain.instance.HS_RightTweenPosResponse();
	}
}
