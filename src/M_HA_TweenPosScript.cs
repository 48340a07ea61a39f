/*
 * Tween component whose TriggerAction calls UIMain.HA_TweenPosResponse with no arguments.
 */
using UnityEngine;

public class M_HA_TweenPosScript : UIBaseTweenPos
{

    protected override void TriggerAction()
    {
        UIMain.instance.HA_TweenPosResponse();
    }

}
