/*
 * Position tween whose TriggerAction override calls UIMain.instance.AE_TweenPosResponse.
 */
using UnityEngine;

public class M_AE_TweenPosScript : UIBaseTweenPos {

	protected override void TriggerAction ()
	{
        UIMain.instance.AE_TweenPosResponse();
	}
}
