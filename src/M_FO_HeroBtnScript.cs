/*
 * Button whose press calls UIMain.FO_HeroBtnResponse with no arguments.
 */
using UnityEngine;

public class M_FO_HeroBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.FO_HeroBtnResponse();
    }
}
