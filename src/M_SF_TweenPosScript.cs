/*
 * Calls UIMain.SF_TweenPosResponse as this position tween's TriggerAction override.
 */
using UnityEngine;

public class M_SF_TweenPosScript : UIBaseTweenPos
{

    protected override void TriggerAction()
    {
        UIMain.instance.SF_TweenPosResponse();
    }
}
