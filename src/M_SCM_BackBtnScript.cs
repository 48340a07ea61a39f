/*
 * When triggered, this back button calls UIMain.SCM_BackBtnResponse.
 */
using UnityEngine;

public class M_SCM_BackBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.SCM_BackBtnResponse();
    }
}
