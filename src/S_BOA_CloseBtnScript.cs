/*
 * Button that calls UIStage.BOA_CloseBtnResponse when its action triggers.
 */
using UnityEngine;

public class S_BOA_CloseBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIStage.instance.BOA_CloseBtnResponse();
    }
}
