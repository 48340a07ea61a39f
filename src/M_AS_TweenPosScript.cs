/*
 * Position tween whose TriggerAction override calls UIMain.instance.AS_TweenPosResponse.
 */
using UnityEngine;

public class M_AS_TweenPosScript : UIBaseTweenPos {

	protected override void TriggerAction ()
	{
        UIMain.instance.AS_TweenPosResponse();
	}
}
