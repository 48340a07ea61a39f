/*
 * Forwards this button's trigger to UIMain.ST_NewStall_BackResponse, passing no arguments.
 */
using UnityEngine;

public class M_ST_NewStall_BackBtn : UIBaseBtnScript
{
    
    protected override void TriggerAction()
    {
        UIMain.instance.ST_NewStall_BackResponse();
    }
}
