/*
 * Tween component whose TriggerAction calls UIMain.DS_TweenPosResponse with no arguments.
 */
using UnityEngine;

public class M_DS_TweenPosScript : UIBaseTweenPos
{

    protected override void TriggerAction()
    {
        UIMain.instance.DS_TweenPosResponse();
    }

}
