/*
 * Button whose press calls UIMain.HA_QuickSelectBtnResponse with no arguments.
 */
using UnityEngine;

public class M_HA_QuickSelectAwakeBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.HA_QuickSelectBtnResponse();
    }
}
