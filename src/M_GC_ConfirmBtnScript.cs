/*
 * Confirm button whose press calls UIMain.GC_ConfirmBtnResponse with no arguments.
 */
using UnityEngine;

public class M_GC_ConfirmBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.GC_ConfirmBtnResponse();
    }
}
