/*
 * Forwards a click on this back button to UIMain.SMR_BackBtnResponse.
 */
using UnityEngine;

public class M_SMR_BackBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.SMR_BackBtnResponse();
    }
}
