/*
 * When triggered, calls UIMain.SC_ApplyProcessBtnResponse with no arguments.
 */
using UnityEngine;

public class M_SC_ApplyProcessBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.SC_ApplyProcessBtnResponse();
    }
}
