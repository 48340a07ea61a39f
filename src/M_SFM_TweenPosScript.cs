/*
 * Calls UIMain.SFM_TweenPosResponse as this position tween's TriggerAction override.
 */
using UnityEngine;

public class M_SFM_TweenPosScript : UIBaseTweenPos
{

    protected override void TriggerAction()
    {
        UIMain.instance.SFM_TweenPosResponse();
    }
}
