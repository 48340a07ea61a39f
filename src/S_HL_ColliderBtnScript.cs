/*
 * Button that forwards its action to UIStage.instance.HL_ColliderBtnResponse.
 */
using UnityEngine;

public class S_HL_ColliderBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIStage.instance.HL_ColliderBtnResponse();
    }
}
