/*
 * When the inherited position tween triggers, calls UIMain.SCM_TweenPosResponse.
 */
using UnityEngine;

public class M_SCM_TweenPosScript : UIBaseTweenPos
{
    protected override void TriggerAction()
    {
        UIMain.instance.SCM_TweenPosResponse();
    }
}
