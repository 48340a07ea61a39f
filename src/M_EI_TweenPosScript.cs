/*
 * Tween component whose TriggerAction calls UIMain.EI_TweenPosResponse with no arguments.
 */
using UnityEngine;

public class M_EI_TweenPosScript : UIBaseTweenPos
{

    protected override void TriggerAction()
    {
        UIMain.instance.EI_TweenPosResponse();
    }
}
