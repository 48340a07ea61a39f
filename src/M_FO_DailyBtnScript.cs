/*
 * Button whose press calls UIMain.FO_DailyBtnResponse with no arguments.
 */
using UnityEngine;

public class M_FO_DailyBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.FO_DailyBtnResponse();
    }
}
