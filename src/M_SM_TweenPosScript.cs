/*
 * Calls UIMain.SM_TweenPosResponse as this position tween's TriggerAction override.
 */
using UnityEngine;

public class M_SM_TweenPosScript : UIBaseTweenPos
{

    protected override void TriggerAction()
    {
        UIMain.instance.SM_TweenPosResponse();
    }
}
