/*
 * Position tween whose TriggerAction override calls UIMain.instance.AR_TweenPosResponse.
 */
using UnityEngine;

public class M_AR_TweenPosScript : UIBaseTweenPos {

	protected override void TriggerAction ()
	{
        UIMain.instance.AR_TweenPosResponse();
	}
}
