/*
 * Button that calls UIStage.NO_ReturnBtnResponse when its action triggers.
 */
using UnityEngine;

public class S_BH_BackHomeBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIStage.instance.NO_ReturnBtnResponse();
    }
}
