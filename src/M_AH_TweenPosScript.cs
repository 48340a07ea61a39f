/*
 * Position tween whose TriggerAction override calls UIMain.instance.AH_TweenPosResponse.
 */
using UnityEngine;

public class M_AH_TweenPosScript : UIBaseTweenPos {

	protected override void TriggerAction ()
	{
        UIMain.instance.AH_TweenPosResponse();
	}
}
