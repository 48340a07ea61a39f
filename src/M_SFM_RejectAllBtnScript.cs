/*
 * Calls UIMain.SFM_RejectAllBtnResponse on click without passing any request ID.
 */
using UnityEngine;

public class M_SFM_RejectAllBtnScript : UIBaseBtnScript
{
    public int requestId;
    protected override void TriggerAction()
    {
        UIMain.instance.SFM_RejectAllBtnResponse();
    }
}
