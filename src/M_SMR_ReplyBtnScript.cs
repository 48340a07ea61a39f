/*
 * Passes the stored playerId to UIMain.SMR_ReplyBtnResponse when clicked.
 */
using UnityEngine;

public class M_SMR_ReplyBtnScript : UIBaseBtnScript
{
    public int playerId;

    protected override void TriggerAction()
    {
        UIMain.instance.SMR_ReplyBtnResponse(playerId);
    }
}
