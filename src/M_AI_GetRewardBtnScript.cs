/*
 * Button whose TriggerAction override calls UIMain.instance.AI_GetRewardBtnResponse with no
 * arguments.
 */
using UnityEngine;

public class M_AI_GetRewardBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.AI_GetRewardBtnResponse();
    }
}
