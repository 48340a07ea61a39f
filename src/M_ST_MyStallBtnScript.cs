/*
 * Forwards this button's trigger to UIMain.ST_MyStallBtnResponse, passing no arguments.
 */
using UnityEngine;

public class M_ST_MyStallBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.ST_MyStallBtnResponse();
    }
}
