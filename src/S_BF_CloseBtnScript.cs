/*
 * Button that calls UIStage.BF_CloseBtnResponse when its action triggers.
 */
using UnityEngine;

public class S_BF_CloseBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIStage.instance.BF_CloseBtnResponse();
    }
}
