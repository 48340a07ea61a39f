/*
 * Forwards a click on this refresh button to UIMain.SFA_RefreshBtnResponse.
 */
using UnityEngine;

public class M_SFA_RefreshBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.SFA_RefreshBtnResponse();
    }
}
