/*
 * Forwards a click on this back button to UIMain.SS_BackBtnResponse.
 */
using UnityEngine;

public class M_SS_BackBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.SS_BackBtnResponse();
    }
}
