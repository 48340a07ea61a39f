/*
 * Calls UIMain.SI_TweenPosResponse as this position tween's TriggerAction override.
 */
using UnityEngine;

public class M_SI_TweenPosScript : UIBaseTweenPos
{

    protected override void TriggerAction()
    {
        UIMain.instance.SI_TweenPosResponse();
    }
}
