/*
 * Close button whose press calls UIMain.HEA_CloseBtnResponse with no arguments.
 */
using UnityEngine;

public class M_HEA_CloseBtnScript :UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.HEA_CloseBtnResponse();
    }

}
