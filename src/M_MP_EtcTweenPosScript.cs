/*
 * Position tween whose trigger forwards to UIMain's Etc tween response.
 */
using UnityEngine;

public class M_MP_EtcTweenPosScript : UIBaseTweenPos {

    protected override void TriggerAction()
    {
        UIMain.instance.MP_EtcTweenPosResponse();
    }
}
