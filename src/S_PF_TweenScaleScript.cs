/*
 * Forwards this scale tween's triggered action to UIStage's PF handler.
 */
using UnityEngine;

public class S_PF_TweenScaleScript : UIBaseTweenScale {

	protected override void TriggerAction ()
	{
        UIStage.instance.PF_TweenScaleResponse();
	}

}
