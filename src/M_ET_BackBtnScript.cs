/*
 * Back button whose press calls UIMain.ET_BackBtnResponse with no arguments.
 */
using UnityEngine;

public class M_ET_BackBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.ET_BackBtnResponse();
    }
}
