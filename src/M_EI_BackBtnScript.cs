/*
 * Back button whose press calls UIMain.EI_BackBtnResponse with no arguments.
 */
using UnityEngine;

public class M_EI_BackBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.EI_BackBtnResponse();
    }
}
