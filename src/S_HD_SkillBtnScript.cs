/*
 * Button passing its serialized index to UIStage.instance.HD_SkillResponse.
 */
using UnityEngine;

public class S_HD_SkillBtnScript : UIBaseBtnScript
{
    public int index;

    protected override void TriggerAction()
    {
        UIStage.instance.HD_SkillResponse(index);
    }
}
