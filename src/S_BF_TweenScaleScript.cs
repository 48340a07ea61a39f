/*
 * Scale tween that calls UIStage.BF_TweenScaleResponse when its action triggers.
 */
using UnityEngine;

public class S_BF_TweenScaleScript : UIBaseTweenScale
{
    protected override void TriggerAction()
    {
        UIStage.instance.BF_TweenScaleResponse();
    }
}
