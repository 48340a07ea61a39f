/*
 * Button whose trigger forwards to UIMain's hero-icon button response handler.
 */
using UnityEngine;

public class M_MasterInfo_HeroIconBtnResponse : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
		UIMain.instance.MasterInfo_HeroIconBtnResponse();
    }
}
