/*
 * Forwards this button's trigger to UIMain.STO_BackBtnResponse, passing no arguments.
 */
using UnityEngine;

public class M_STO_BackBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.STO_BackBtnResponse();
    }
}
