/*
 * Forwards a click on this button to UIMain.SMR_GetRewardBtnResponse.
 */
using UnityEngine;

public class M_SMR_GetRewardBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.SMR_GetRewardBtnResponse();
    }
}
