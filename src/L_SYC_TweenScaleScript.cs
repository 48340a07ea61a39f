/*
 * UIBaseTweenScale subclass whose trigger forwards to UILoading's SYC_TweenScaleResponse, holding
 * no state.
 */
using UnityEngine;

public class L_SYC_TweenScaleScript : UIBaseTweenScale {
	
	protected override void TriggerAction ()
	{
		UILoading.instance.SYC_TweenScaleResponse();
	}
}
