/*
 * Back button whose press calls UIMain.HD_BackBtnResponse with no arguments.
 */
using UnityEngine;

public class M_HD_BackBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.HD_BackBtnResponse();
    }

}
