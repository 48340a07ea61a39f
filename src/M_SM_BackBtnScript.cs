/*
 * Forwards a click on this back button to UIMain.SM_BackBtnResponse.
 */
using UnityEngine;

public class M_SM_BackBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.SM_BackBtnResponse();
    }
}
