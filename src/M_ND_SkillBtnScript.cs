/*
 * Button that passes its assigned hero ID and skill index to UIMain's skill response.
 */
using UnityEngine;

public class M_ND_SkillBtnScript : UIBaseBtnScript
{
    public int heroID;
    public int index;
    protected override void TriggerAction()
    {
        UIMain.instance.ND_SkillBtnResponse(heroID, index);
    }
}
