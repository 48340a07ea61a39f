/*
 * Skill button that passes its inspector-set index to UIMain.HD_SkillBtnResponse.
 */
using UnityEngine;

public class M_HD_SkillBtnScript : UIBaseBtnScript
{
    public int index;
    protected override void TriggerAction()
    {
        UIMain.instance.HD_SkillBtnResponse(index);
    }
}
