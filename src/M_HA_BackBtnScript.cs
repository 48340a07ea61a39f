/*
 * Back button whose press calls UIMain.HA_BackBtnResponse with no arguments.
 */
using UnityEngine;

public class M_HA_BackBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.HA_BackBtnResponse();
    }

}
