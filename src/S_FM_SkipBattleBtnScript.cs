/*
 * Button whose action calls UIStage.instance.FD_CloseBtnResponse.
 */
using UnityEngine;

public class S_FM_SkipBattleBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIStage.instance.FD_CloseBtnResponse();
    }
}
