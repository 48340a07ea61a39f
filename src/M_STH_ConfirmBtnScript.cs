/*
 * Forwards this button's trigger to UIMain.STH_ConfirmBtnResponse, passing no arguments.
 */
using UnityEngine;

public class M_STH_ConfirmBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.STH_ConfirmBtnResponse();
    }
}
