/*
 * Forwards a click on this button to UIMain.SM_RemoveAllReadedBtnResponse.
 */
using UnityEngine;

public class M_SM_RemoveAllReadedBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.SM_RemoveAllReadedBtnResponse();
    }
}
