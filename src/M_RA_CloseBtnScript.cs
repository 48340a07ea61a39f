/*
 * When triggered, calls UIMain.RA_CloseBtnResponse with no arguments.
 */
using UnityEngine;

public class M_RA_CloseBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.RA_CloseBtnResponse();
    }
}
