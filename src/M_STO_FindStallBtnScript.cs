/*
 * Forwards this button's trigger to UIMain.STO_SendIdNameResponse, passing no arguments.
 */
using UnityEngine;

public class M_STO_FindStallBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.STO_SendIdNameResponse();
    }
}
