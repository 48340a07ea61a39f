using UnityEngine;

public class S_BS_TweenScaleScript : UIBaseTweenScale
{
	protected override void TriggerAction()
	{
		UIStage.instance.BS_TweenScaleResponse();
	}
}
