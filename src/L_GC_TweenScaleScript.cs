/*
 * UIBaseTweenScale subclass whose trigger forwards to UILoading's GC_TweenScaleResponse, holding
 * no state.
 */
using UnityEngine;

public class L_GC_TweenScaleScript : UIBaseTweenScale {
	
	protected override void TriggerAction ()
	{
		UILoading.instance.GC_TweenScaleResponse();
	}
}
