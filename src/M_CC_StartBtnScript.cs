/*
 * On press, calls UIMain's CC_StartBtnResponse; it holds no state of its own.
 */
using UnityEngine;

public class M_CC_StartBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.CC_StartBtnResponse();
    }
}
