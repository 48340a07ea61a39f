/*
 * Button whose press calls UIMain.FO_SeasonBtnResponse with no arguments.
 */
using UnityEngine;

public class M_FO_SeasonBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.FO_SeasonBtnResponse();
    }
}
