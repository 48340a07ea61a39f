/*
 * Calls UIMain.SMW_TweenPosResponse as this position tween's TriggerAction override.
 */
using UnityEngine;

public class M_SMW_TweenPosScript : UIBaseTweenPos
{

    protected override void TriggerAction()
    {
        UIMain.instance.SMW_TweenPosResponse();
    }
}
