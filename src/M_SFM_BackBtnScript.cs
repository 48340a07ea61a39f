/*
 * Forwards a click on this back button to UIMain.SFM_BackBtnResponse.
 */
using UnityEngine;

public class M_SFM_BackBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.SFM_BackBtnResponse();
    }
}
