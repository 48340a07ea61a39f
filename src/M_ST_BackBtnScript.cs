/*
 * Forwards this button's trigger to UIMain.ST_BackBtnResponse, passing no arguments.
 */
using UnityEngine;

public class M_ST_BackBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.ST_BackBtnResponse();
    }
}
