/*
 * Forwards a click on this back button to UIMain.SF_BackBtnResponse.
 */
using UnityEngine;

public class M_SF_BackBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.SF_BackBtnResponse();
    }
}
