/*
 * When triggered, calls UIMain.SCM_RejectAllBtnResponse, which receives no request id.
 */
using UnityEngine;

public class M_SCM_RejectAllBtnScript : UIBaseBtnScript
{
    public int requestId;

    protected override void TriggerAction()
    {
        UIMain.instance.SCM_RejectAllBtnResponse();
    }
}
