/*
 * Passes decideId, which the recommend entry's Init sets, to UIMain.SFA_SendReqBtnResponse on
 * click.
 */
using UnityEngine;

public class M_SFA_SendReqBtnScript : UIBaseBtnScript
{
    public int decideId;

    protected override void TriggerAction()
    {
        UIMain.instance.SFA_SendReqBtnResponse(decideId);
    }
}
