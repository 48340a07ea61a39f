/*
 * When triggered, calls UIMain.Store_CardDrawedReturnBtnResponse, passing true.
 */
using UnityEngine;

public class M_SCD_BackBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.Store_CardDrawedReturnBtnResponse(true);
    }
}
