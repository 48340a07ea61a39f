/*
 * Button that passes its Index field to UIMain.instance.AR_RankBtnResponse when triggered.
 */
using UnityEngine;

public class M_AR_RankBtnScript : UIBaseBtnScript
{
    public int Index;
    protected override void TriggerAction()
    {
        UIMain.instance.AR_RankBtnResponse(Index);
    }
}
