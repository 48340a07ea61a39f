/*
 * Lineup button that passes its inspector-set Index to UIMain.DS_SelectLineupBtnResponse.
 */
using UnityEngine;

public class M_DS_SelectLineUpBtnScript : UIBaseBtnScript
{
    public int Index;

    protected override void TriggerAction()
    {
        UIMain.instance.DS_SelectLineupBtnResponse(Index);
    }
}
