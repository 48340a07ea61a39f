/*
 * Forwards this button's trigger to UIMain.SS_StartBtnResponse, passing no arguments.
 */
using UnityEngine;

public class M_SS_StartBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.SS_StartBtnResponse();
    }
}
