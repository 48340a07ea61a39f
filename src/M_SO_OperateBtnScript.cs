/*
 * Passes the stored operateID to UIMain.SO_OperateBtnResponse when clicked.
 */
using UnityEngine;

public class M_SO_OperateBtnScript : UIBaseBtnScript
{
    public int operateID;

    protected override void TriggerAction()
    {
        UIMain.instance.SO_OperateBtnResponse(operateID);
    }
}
