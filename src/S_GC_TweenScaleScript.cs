/*
 * Scale tween whose trigger action calls UIStage.instance.GC_TweenScaleResponse.
 */
using UnityEngine;

public class S_GC_TweenScaleScript : UIBaseTweenScale
{
    protected override void TriggerAction()
    {
        UIStage.instance.GC_TweenScaleResponse();
    }
}
