/*
 * Cancel button whose press calls UIMain.GC_CancelBtnResponse with no arguments.
 */
using UnityEngine;

public class M_GC_CancelBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.GC_CancelBtnResponse();
    }
}
