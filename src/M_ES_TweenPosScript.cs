/*
 * Tween component whose TriggerAction calls UIMain.ES_TweenPosResponse with no arguments.
 */
using UnityEngine;

public class M_ES_TweenPosScript : UIBaseTweenPos
{

    protected override void TriggerAction()
    {
        UIMain.instance.ES_TweenPosResponse();
    }
}
