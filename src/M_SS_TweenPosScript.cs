/*
 * Forwards the base tween's TriggerAction to UIMain.SS_TweenPosResponse, passing nothing.
 */
using UnityEngine;

public class M_SS_TweenPosScript : UIBaseTweenPos
{
    protected override void TriggerAction()
    {
        UIMain.instance.SS_TweenPosResponse();
    }
}
