/*
 * Button whose press calls UIMain.FO_SocialBtnResponse with no arguments.
 */
using UnityEngine;

public class M_FO_SocialBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.FO_SocialBtnResponse();
    }
}
