/*
 * Calls UIMain.SMR_TweenPosResponse as this position tween's TriggerAction override.
 */
using UnityEngine;

public class M_SMR_TweenPosScript : UIBaseTweenPos
{

    protected override void TriggerAction()
    {
        UIMain.instance.SMR_TweenPosResponse();
    }
}
