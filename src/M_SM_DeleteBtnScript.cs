/*
 * Passes mailId, set by M_SM_MailBtnScript.Init, to UIMain.SM_DeleteBtnResponse on click.
 */
using UnityEngine;

public class M_SM_DeleteBtnScript : UIBaseBtnScript
{
    public long mailId;
    protected override void TriggerAction()
    {
        UIMain.instance.SM_DeleteBtnResponse(mailId);
    }
}
