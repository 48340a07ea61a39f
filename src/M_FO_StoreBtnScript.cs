/*
 * Button whose press calls UIMain.FO_StoreBtnResponse with no arguments.
 */
using UnityEngine;

public class M_FO_StoreBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.FO_StoreBtnResponse();
    }
}
