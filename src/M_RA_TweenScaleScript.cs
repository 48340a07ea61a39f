/*
 * When the inherited scale tween triggers, calls UIMain.RA_TweenScaleResponse.
 */
using UnityEngine;

public class M_RA_TweenScaleScript : UIBaseTweenScale
{
    protected override void TriggerAction()
    {
        UIMain.instance.RA_TweenScaleResponse();
    }
}
