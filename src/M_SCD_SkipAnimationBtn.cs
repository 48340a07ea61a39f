/*
 * When triggered, calls UIMain.Store_CardDrawedSkipAnimationBtnResponse with no arguments.
 */
using UnityEngine;

public class M_SCD_SkipAnimationBtn : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.Store_CardDrawedSkipAnimationBtnResponse();
    }
}
