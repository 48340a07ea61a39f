/*
 * Passes this tween's trigger to UIMain's ST tween-position handler.
 */
using UnityEngine;

public class M_ST_TweenPosScript : UIBaseTweenPos
{
	protected override void TriggerAction()
	{
		UIMain.instance.ST_TweenPosResponse();
	}
}
