/*
 * Forwards a click on this back button to UIMain.SMW_BackBtnResponse.
 */
using UnityEngine;

public class M_SMW_BackBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.SMW_BackBtnResponse();
    }
}
