/*
 * Forwards this scale tween's triggered action to UIStage's PS handler.
 */
using UnityEngine;

public class S_PS_TweenScaleScript : UIBaseTweenScale {

	protected override void TriggerAction ()
	{
        UIStage.instance.PS_TweenScaleResponse();
	}

}
