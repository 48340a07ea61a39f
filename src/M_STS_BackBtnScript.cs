/*
 * Forwards this button's trigger to UIMain.STS_BackBtnResponse, passing no arguments.
 */
using UnityEngine;

public class M_STS_BackBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.STS_BackBtnResponse();
    }
}
