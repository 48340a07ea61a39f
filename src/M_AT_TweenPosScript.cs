/*
 * Position tween whose TriggerAction override calls UIMain.instance.AT_TweenPosResponse.
 */
using UnityEngine;

public class M_AT_TweenPosScript : UIBaseTweenPos{
	protected override void TriggerAction()
	{
        UIMain.instance.AT_TweenPosResponse();
	}
}
