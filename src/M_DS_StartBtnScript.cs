/*
 * Start button whose press calls UIMain.DS_StartBtnResponse with no arguments.
 */
using UnityEngine;

public class M_DS_StartBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.DS_StartBtnResponse();
    }

}
