/*
 * When triggered, passes requestId, set by M_SCM_ComradeMessageBtnScript.Init, to
 * UIMain.SCM_RejectReqBtnResponse.
 */
using UnityEngine;

public class M_SCM_RejectReqBtnScript : UIBaseBtnScript
{
    public int requestId;

    protected override void TriggerAction()
    {
        UIMain.instance.SCM_RejectReqBtnResponse(requestId);
    }
}
