/*
 * When triggered, sends decideId, which M_SCA_RecommendBtnScript.Init sets, to
 * UIMain.SCA_SendReqBtnResponse.
 */
using UnityEngine;

public class M_SCA_SendReqBtnScript : UIBaseBtnScript
{
    public int decideId;

    protected override void TriggerAction()
    {
        UIMain.instance.SCA_SendReqBtnResponse(decideId);
    }
}
