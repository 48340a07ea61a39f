/*
 * Forwards this button's trigger, with its public Index, to UIMain.SS_SelectLevelBtnResponse.
 */
using UnityEngine;

public class M_SS_SelectLevelBtnScript : UIBaseBtnScript
{
    public int Index = 0;

    protected override void TriggerAction()
    {
        UIMain.instance.SS_SelectLevelBtnResponse(Index);
    }
}
