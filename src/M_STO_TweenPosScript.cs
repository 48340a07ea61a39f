/*
 * Forwards the base tween's TriggerAction to UIMain.STO_TweenPosResponse, passing nothing.
 */
using UnityEngine;

public class M_STO_TweenPosScript : UIBaseTweenPos
{
    protected override void TriggerAction()
    {
        UIMain.instance.STO_TweenPosResponse();
    }
}
