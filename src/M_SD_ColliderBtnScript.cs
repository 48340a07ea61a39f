/*
 * Forwards a click on this collider button to UIMain.SD_ColliderBtnResponse.
 */
using UnityEngine;

public class M_SD_ColliderBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.SD_ColliderBtnResponse();
    }
}
