/*
 * Button that passes its Index field to UIMain.instance.AH_LineupBtnResponse when triggered.
 */
using UnityEngine;

public class M_AH_LineupBtnScript : UIBaseBtnScript
{
    public int Index;

    protected override void TriggerAction()
    {
        UIMain.instance.AH_LineupBtnResponse(Index);
    }
}
