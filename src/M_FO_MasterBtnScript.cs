/*
 * Button whose press calls UIMain.FO_MasterBtnResponse with no arguments.
 */
using UnityEngine;

public class M_FO_MasterBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.FO_MasterBtnResponse();
    }
}
