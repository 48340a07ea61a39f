/*
 * Button that forwards its action to UIStage.instance.GC_CancelBtnResponse.
 */
using UnityEngine;

public class S_GC_CancelBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIStage.instance.GC_CancelBtnResponse();
    }
}
