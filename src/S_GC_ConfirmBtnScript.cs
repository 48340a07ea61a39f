/*
 * Button that forwards its action to UIStage.instance.GC_ConfirmBtnResponse.
 */
using UnityEngine;

public class S_GC_ConfirmBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIStage.instance.GC_ConfirmBtnResponse();
    }
}
