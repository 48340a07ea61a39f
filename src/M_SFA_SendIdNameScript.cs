/*
 * Forwards a click on this button to UIMain.SFA_SendIdNameResponse.
 */
using UnityEngine;

public class M_SFA_SendIdNameScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.SFA_SendIdNameResponse();
    }
}
