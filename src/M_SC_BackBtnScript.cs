/*
 * When triggered, this back button calls UIMain.SC_BackBtnResponse.
 */
using UnityEngine;

public class M_SC_BackBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.SC_BackBtnResponse();
    }
}
