/*
 * Scale tween that calls UIStage.BD_TweenScaleResponse when its action triggers.
 */
using UnityEngine;

public class S_BD_TweenScaleScript : UIBaseTweenScale
{
    protected override void TriggerAction()
    {
        UIStage.instance.BD_TweenScaleResponse();
    }
}
