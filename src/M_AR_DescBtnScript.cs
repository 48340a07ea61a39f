/*
 * Button whose TriggerAction override calls UIMain.instance.AR_DescBtnResponse with no arguments.
 */
using UnityEngine;

public class M_AR_DescBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.AR_DescBtnResponse();
    }
}
