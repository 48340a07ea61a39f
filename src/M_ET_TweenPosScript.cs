/*
 * Tween component whose TriggerAction calls UIMain.ET_TweenPosResponse with no arguments.
 */
using UnityEngine;

public class M_ET_TweenPosScript : UIBaseTweenPos
{

    protected override void TriggerAction()
    {
        UIMain.instance.ET_TweenPosResponse();
    }
}
