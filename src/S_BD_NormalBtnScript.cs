/*
 * Button that calls UIStage.BD_NormalBtnResponse when its action triggers.
 */
using UnityEngine;

public class S_BD_NormalBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIStage.instance.BD_NormalBtnResponse();
    }
}
