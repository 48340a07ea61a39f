/*
 * Forwards a click on this back button to UIMain.SI_BackBtnResponse.
 */
using UnityEngine;

public class M_SI_BackBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.SI_BackBtnResponse();
    }
}
