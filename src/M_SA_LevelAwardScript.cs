/*
 * When triggered, passes this button's Index to UIMain.SA_LevelAwardBtnResponse.
 */
using System;
using UnityEngine;

public class M_SA_LevelAwardScript : UIBaseBtnScript
{
    public int Index;

    protected override void TriggerAction()
    {
        UIMain.instance.SA_LevelAwardBtnResponse(Index);
    }
}
