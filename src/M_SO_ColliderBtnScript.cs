/*
 * Forwards a click on this collider button to UIMain.SO_ColliderBtnResponse.
 */
using UnityEngine;

public class M_SO_ColliderBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.SO_ColliderBtnResponse();
    }
}
