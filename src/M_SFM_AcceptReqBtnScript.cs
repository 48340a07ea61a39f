/*
 * Passes requestId, set by the friend-message entry's Init, to UIMain when clicked.
 */
using UnityEngine;

public class M_SFM_AcceptReqBtnScript : UIBaseBtnScript
{
    public int requestId;
    protected override void TriggerAction()
    {
        UIMain.instance.SFM_AcceptReqBtnResponse(requestId);
    }
}
