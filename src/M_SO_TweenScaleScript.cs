/*
 * Calls UIMain.SO_TweenScaleResponse as this scale tween's TriggerAction override.
 */
using UnityEngine;

public class M_SO_TweenScaleScript : UIBaseTweenScale
{

    protected override void TriggerAction()
    {
        UIMain.instance.SO_TweenScaleResponse();
    }
}
