/*
 * Forwards the base tween's TriggerAction to UIMain.ST_NewStall_TweenPosInOutOver, passing
 * nothing.
 */
using UnityEngine;

public class M_ST_NewStallTweenPosition : UIBaseTweenPos
{

    protected override void TriggerAction()
    {
        UIMain.instance.ST_NewStall_TweenPosInOutOver();
    }
}
