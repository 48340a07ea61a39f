/*
 * Passes this tween's trigger to UIMain's store tween-position handler.
 */
using UnityEngine;

public class M_Store_TweenPosScript : UIBaseTweenPos
{
	protected override void TriggerAction()
	{
		UIMain.instance.Store_TweenPosResponse();
	}
}
