/*
 * Forwards the base tween's TriggerAction to UIMain.STS_TweenPosResponse, passing nothing.
 */
using UnityEngine;

public class M_STS_TweenPosScript : UIBaseTweenPos
{
    protected override void TriggerAction()
    {
        UIMain.instance.STS_TweenPosResponse();
    }
}
