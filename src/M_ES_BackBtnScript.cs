/*
 * Back button whose press calls UIMain.ES_BackBtnResponse with no arguments.
 */
using UnityEngine;

public class M_ES_BackBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.ES_BackBtnResponse();
    }
}
