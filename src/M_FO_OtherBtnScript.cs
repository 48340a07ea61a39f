/*
 * Button whose press calls UIMain.FO_OtherBtnResponse with no arguments.
 */
using UnityEngine;

public class M_FO_OtherBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.FO_OtherBtnResponse();
    }
}
