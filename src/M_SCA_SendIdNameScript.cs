/*
 * When triggered, calls UIMain.SCA_SendIdNameResponse with no arguments.
 */
using UnityEngine;

public class M_SCA_SendIdNameScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.SCA_SendIdNameResponse();
    }
}
