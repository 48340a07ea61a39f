/*
 * UIBaseTweenScale subclass whose trigger forwards to UILoading's SW_TweenScaleResponse, holding
 * no state.
 */
using UnityEngine;

public class L_SW_TweenScaleScript : UIBaseTweenScale {
	
	protected override void TriggerAction ()
	{
		UILoading.instance.SW_TweenScaleResponse();
	}
}
