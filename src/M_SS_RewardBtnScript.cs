/*
 * Forwards this button's trigger to UIMain.SS_RewardBtnResponse, passing no arguments.
 */
using UnityEngine;

public class M_SS_RewardBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.SS_RewardBtnResponse();
    }
}
