/*
 * Calls UIMain.SFA_TweenPosResponse as this position tween's TriggerAction override.
 */
using UnityEngine;

public class M_SFA_TweenPosScript : UIBaseTweenPos
{

    protected override void TriggerAction()
    {
        UIMain.instance.SFA_TweenPosResponse();
    }
}
