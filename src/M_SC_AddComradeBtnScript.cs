/*
 * When triggered, calls UIMain.SC_AddComradeBtnResponse with no arguments.
 */
using UnityEngine;

public class M_SC_AddComradeBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.SC_AddComradeBtnResponse();
    }
}
