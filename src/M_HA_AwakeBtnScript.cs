/*
 * Button whose press calls UIMain.HA_AwakeBtnResponse with no arguments.
 */
using UnityEngine;

public class M_HA_AwakeBtnScript :UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.HA_AwakeBtnResponse();
    }

}
