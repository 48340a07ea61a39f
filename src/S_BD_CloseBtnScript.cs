/*
 * Button that calls UIStage.BD_CloseBtnResponse when its action triggers.
 */
using UnityEngine;

public class S_BD_CloseBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIStage.instance.BD_CloseBtnResponse();
    }
}
