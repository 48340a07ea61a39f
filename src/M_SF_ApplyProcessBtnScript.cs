/*
 * Forwards a click on this button to UIMain.SF_ApplyProcessBtnResponse.
 */
using UnityEngine;

public class M_SF_ApplyProcessBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.SF_ApplyProcessBtnResponse();
    }
}
