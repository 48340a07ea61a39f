/*
 * Forwards this button's trigger, with its public Index, to UIMain.SS_SelectLineUpBtnResponse.
 */
using UnityEngine;

public class M_SS_SelectLineUpBtnScript : UIBaseBtnScript
{
    public int Index = 0;

    protected override void TriggerAction()
    {
        UIMain.instance.SS_SelectLineUpBtnResponse(Index);
    }
}
