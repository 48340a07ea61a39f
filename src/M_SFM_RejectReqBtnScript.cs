/*
 * Passes requestId, set by the friend-message entry's Init, to UIMain.SFM_RejectReqBtnResponse.
 */
using UnityEngine;

public class M_SFM_RejectReqBtnScript : UIBaseBtnScript
{
    public int requestId;
    protected override void TriggerAction()
    {
        UIMain.instance.SFM_RejectReqBtnResponse(requestId);
    }
}
