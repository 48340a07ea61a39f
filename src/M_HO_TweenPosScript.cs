/*
 * Forwards the end of this position tween to the main UI's handler for this panel.
 */
using UnityEngine;

public class M_HO_TweenPosScript : UIBaseTweenPos 
{
	protected override void TriggerAction()
	{
		UIMain.instance.HO_TweenPosResponse();
	}
}
