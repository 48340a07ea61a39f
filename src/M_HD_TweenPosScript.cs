/*
 * Tween component whose TriggerAction calls UIMain.HD_TweenPosResponse with no arguments.
 */
using UnityEngine;

public class M_HD_TweenPosScript : UIBaseTweenPos
{

    protected override void TriggerAction()
    {
        UIMain.instance.HD_TweenPosResponse();
    }

}
