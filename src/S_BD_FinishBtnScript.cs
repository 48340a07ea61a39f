/*
 * Button that calls UIStage.BD_FinishBtnResponse when its action triggers.
 */
using UnityEngine;

public class S_BD_FinishBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIStage.instance.BD_FinishBtnResponse();
    }
}
