/*
 * Button that calls UIStage.BD_RuleBtnResponse when its action triggers.
 */
using UnityEngine;

public class S_BD_RuleBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIStage.instance.BD_RuleBtnResponse();
    }
}
